/*
 * Reads and writes memory on the tag picked in the form. Key handlers on the user memory, EPC and
 * stored PC boxes filter hex input and start a write when Enter is pressed, and the Get EPC button
 * starts a read. Each operation runs on its own BackgroundWorker. Its DoWork first calls
 * setAccessPreFilters, then calls the reader's blocking ReadWait, WriteWait or WriteTagIDWait with
 * m_SelectedTagEpcID and turns any exception into an RFIDResults code. The matching
 * RunWorkerCompleted handler runs on the UI thread, reports the result, passes read data on and
 * deletes all pre-filters. EPC and stored PC writes disable tagDetailsGroupBox until their
 * completion handler enables it again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Symbol.RFID3;
using ReadAccessParams = Symbol.RFID3.TagAccess.ReadAccessParams;
using WriteAccessParams = Symbol.RFID3.TagAccess.WriteAccessParams;
using WriteSpecificFieldAccessParams = Symbol.RFID3.TagAccess.WriteSpecificFieldAccessParams;
using PreFilter = Symbol.RFID3.PreFilters.PreFilter;

namespace SessionOne
{
    public partial class SessionOneForm : Form
    {
        //User Memory Text Box KeyPress Event
        void userMemoryTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
                // On Enter this writes the hex string kept in userMemoryTextBox.Tag, at the offset
                // typed in userMemoryOffsetTextBox. In hex mode any other key is upper-cased, and
                // letters and digits that are not hex are dropped. Exceptions are shown in the
                // output box and not passed back into the key event.
                try
                {
                    // Nothing can be written until a tag is picked, because the selected EPC
                    // string is the ID that every reader call targets.
                    if (m_SelectedTagEpcID == string.Empty)
                    {
                       writeOutputTextBox(OutputTextBoxDisplayResource.NoTagSelected);
                        return;
                    }
                    int byteOffset = 0;

                    //get the textbox that sent this and set it's color
                    TextBox textb = (TextBox)sender;
                    // Every key press resets the colour, which clears any status colour left by an
                    // earlier result.
                    textb.ForeColor = SystemColors.WindowText;

                    char key = e.KeyChar;
                    // Tag stays null until the TextChanged handler has run once. Until then Enter
                    // skips the write and falls through to the branch below.
                    if (key == '\r' && userMemoryTextBox.Tag != null)
                    {
                        //set the offset
                        if (!int.TryParse(userMemoryOffsetTextBox.Text, out byteOffset) || byteOffset <= 0)
                        {
                            // A non-numeric, zero or negative offset becomes 0 and is written back
                            // as "000", so the box shows the offset that will actually be used.
                            byteOffset = 0;
                            userMemoryOffsetTextBox.Text = byteOffset.ToString("000");
                        }

                        //get the memory bank data and write it
                        string dataToWrite = (string)userMemoryTextBox.Tag;                        
                        
                        // Tag holds an empty string after the box is cleared, so an empty write is
                        // stopped here with a message.
                        if (string.IsNullOrEmpty(dataToWrite))
                        {
                            writeOutputTextBox(" User Memory write failed:Data length should not be ZERO ");
                            return;
                        }

                        // Four hex characters make one 16-bit word, so the data must fill whole
                        // words.
                        if (dataToWrite.Length % 4 != 0)
                        {
                            // Works out how many characters reach the next multiple of 4. For 6
                            // characters it is ((6/4)+1)*4 - 6 = 8 - 6 = 2, so "ABCDEF" becomes
                            // "ABCDEF00".
                            int nBytesToPad =(((dataToWrite.Length/4)+1)*4) - dataToWrite.Length;
                            dataToWrite += new string('0', nBytesToPad);
                        }

                        // The start offset and the padded hex string are passed to writeUserMemory
                        // together.
                        writeUserMemory(byteOffset, dataToWrite);
                    }
                    //otherwise make the KeyChar upper or do nothing if the data is ascii
                    else if (hexRadioButton.Checked)
                    {
                        // Changing e.KeyChar changes the character the box inserts, so the text
                        // stays upper-case hex. The local key still holds the original character
                        // for the test below.
                        e.KeyChar = Char.ToUpperInvariant(e.KeyChar);
                        //check to see if the data is valid
                        if (char.IsLetterOrDigit(key) && !Utilities.IsHexDigit(key))
                        {
                            // Only letters and digits that are not hex are stopped. Backspace,
                            // punctuation and other control characters still reach the box.
                            e.Handled = true;
                        }
                    }

                } 
                catch (Exception ex)
                {
                    this.writeOutputTextBox(ex.Message);
                }            
            }

            //User Memory text box
            void userMemoryTextBox_TextChanged(object sender, System.EventArgs e)
            {
                // Keeps userMemoryTextBox.Tag in sync with the box as hex text and shows the bit
                // count in the label, so the Enter handler always writes hex whichever mode is
                // chosen.
                try
                {
                    //get the text
                    TextBox textb = (TextBox)sender;

                    //set the hexstring if necessary
                    int length = 0;
                    if (asciiRadioButton.Checked)
                    {
                        
                        // In ASCII mode each character is one byte. For "AB" the label shows 16
                        // bits and Tag gets the hex form from AsciiToHex.
                        string hexString = Utilities.AsciiToHex(userMemoryTextBox.Text);
                        length = userMemoryTextBox.Text.Length * 8;
                        userMemoryTextBox.Tag = hexString;
                    }
                    else if (hexRadioButton.Checked)
                    {
                        // In hex mode two characters make one byte, and a trailing odd character
                        // is not counted. "ABC" gives (3/2)*8 = 8 bits. Tag gets the text as
                        // typed.
                        length = (userMemoryTextBox.Text.Length / 2) * 8;
                        userMemoryTextBox.Tag = userMemoryTextBox.Text;                        
                    }

                    // If neither radio button is checked, length stays 0, Tag is left as it was,
                    // and the label shows 0 bits.
                    userMemoryLabel.Text = "Showing " + length + " bits";                    
                } 
                catch (Exception ex)
                {
                    this.writeOutputTextBox(ex.Message);
                }
            }

            //EPC textbox key press
            void epcTextBox_KeyPress(object sender, KeyPressEventArgs e)
            {
                // On Enter this writes the whole box as the new EPC of the selected tag through
                // WriteTagIDWait on a background worker. Any other key is upper-cased and checked
                // as hex.
                try
                {
                    if (m_SelectedTagEpcID == string.Empty)
                    {
                        writeOutputTextBox(OutputTextBoxDisplayResource.NoTagSelected);                                                                                
                        return;
                    }

                    // The sender is cast back to TextBox, so this handler must only be attached to
                    // text boxes.
                    TextBox epcTextBox = (TextBox)sender;
                    epcTextBox.ForeColor = SystemColors.WindowText;
                    // With no reader connected it returns before the hex filter, so keys are
                    // neither upper-cased nor stopped in that state.
                    if (m_ConnectedReader == null)
                        return;

                    // The original character is kept before e.KeyChar is upper-cased below, and
                    // the hex test uses it.
                    char key = e.KeyChar;
                    //only accept new data
                    if ((e.KeyChar == '\r') && (epcTextBox.Text != null) )
                    {
                        // Tag holds the EPC text last written successfully (set in
                        // writeEPCBackgroundWorker_RunWorkerCompleted). Pressing Enter on
                        // unchanged text sends nothing to the tag.
                        string epcInEpcTextBox= (string)epcTextBox.Tag;
                        if (epcTextBox.Text == epcInEpcTextBox)
                        {
                            return;
                        }

                        // The Enter check above only tests for null, so an empty box is rejected
                        // here.
                        if (string.IsNullOrEmpty(epcTextBox.Text))
                        {
                            writeOutputTextBox(" EPC Write Failed: Length should not be ZERO");
                            return;
                        }                        
                                            
                        // The length must be whole 16-bit words of four hex characters each. 24
                        // characters (96 bits) pass and 22 characters are rejected.
                        if (epcTextBox.Text.Length % 4 != 0)
                        {
                            writeOutputTextBox(" EPC Write Failed: Length should be Multiple of word size");
                            return;
                        }
                        if (epcTextBox.Text.Length % 2 != 0)
                        {
                            epcTextBox.Text = "0" + epcTextBox.Text;
                            return;
                        }
                        else
                        {
                            //set up the parameters for writing the epc
                            WriteSpecificFieldAccessParams writeEpcParms = new WriteSpecificFieldAccessParams();
                            // Access password 0 is sent with the write.
                            writeEpcParms.AccessPassword = 0;
                            // The hex text becomes the bytes to write, and the length passed on is
                            // the byte count of that array and not the character count.
                            byte[] epc = Utilities.getBytesFromHex(epcTextBox.Text);
                            writeEpcParms.WriteData = epc;
                            writeEpcParms.WriteDataLength = (uint)epc.Length;

                            //disable the group box while the operation is being performed
                            tagDetailsGroupBox.Enabled = false;

                            // Each write gets a new worker. Its DoWork calls WriteTagIDWait, and
                            // its completion handler enables the group box again and records the
                            // new EPC in Tag.
                            BackgroundWorker writeEPCBackgroundWorker = new BackgroundWorker();
                            writeEPCBackgroundWorker.DoWork += new DoWorkEventHandler(this.writeEPCBackgroundWorker_DoWork);
                            writeEPCBackgroundWorker.RunWorkerCompleted +=
                                new RunWorkerCompletedEventHandler(writeEPCBackgroundWorker_RunWorkerCompleted);

                            // The parameter object is the worker argument, and
                            // writeEPCBackgroundWorker_DoWork casts it back to
                            // WriteSpecificFieldAccessParams.
                            writeEPCBackgroundWorker.RunWorkerAsync(writeEpcParms);

                        }
                    }
                    else
                    {
                        e.KeyChar = Char.ToUpperInvariant(e.KeyChar);
                        //check to see if the data is valid
                        if (char.IsLetterOrDigit(key) && !Utilities.IsHexDigit(key))
                        {
                            e.Handled = true;
                        }
                    }
                } 
                catch (Exception ex)
                {
                    writeOutputTextBox(ex.Message);
                }            
            }

            //Stored PC textbox key press
            void storedPCTextBox_KeyPress(object sender, KeyPressEventArgs e)
            {
                
                   // On Enter this writes the four hex characters in the box into the PC word of
                   // the selected tag's EPC bank. Any other key goes through the same upper-case
                   // and hex filter as the other boxes.
                   try
                    {
                        //get the textbox that sent this and set it's color
                        TextBox storedPCTextBox = (TextBox)sender;
                        // Every key press resets the colour. This clears the green set after a
                        // successful stored PC write.
                        storedPCTextBox.ForeColor = SystemColors.WindowText;
                        // With no reader connected it returns before filtering, so keys pass
                        // through unchanged.
                        if (m_ConnectedReader == null)
                            return;
                        //only accept new data
                        char key = e.KeyChar;
                        //if the enter key was pressed try to write the stored pc bits
                        if ((e.KeyChar == '\r') && (!(String.IsNullOrEmpty(storedPCTextBox.Text))))
                        {
                            // The stored PC is exactly one 16-bit word, so it must be exactly four
                            // hex characters, for example "3000".
                            if (storedPCTextBox.Text.Length != 4)
                            {
                                writeOutputTextBox(" PC Write Failed: Length should be 4");
                                return;
                            }
                            else
                            {
                                //set up the parameters
                                WriteAccessParams writePCParams = new WriteAccessParams();

                                writePCParams.AccessPassword = 0;
                                // In the Gen2 EPC bank word 0 is the CRC and word 1 is the PC.
                                // Byte offset 2 is word 1, so only the PC word is overwritten.
                                writePCParams.MemoryBank  = MEMORY_BANK.MEMORY_BANK_EPC;
                                writePCParams.ByteOffset = 2;
                                // The byte length comes from the converted array, so four hex
                                // characters give a two-byte write.
                                byte[] storedPCBytes = Utilities.getBytesFromHex(storedPCTextBox.Text);
                                writePCParams.WriteData = storedPCBytes;
                                writePCParams.WriteDataLength = (uint)storedPCBytes.Length;

                                //disable the group box while the operation is being performed
                                tagDetailsGroupBox.Enabled = false;

                                // The parameters are wrapped as a write operation so the shared
                                // accessBackgroundWorker_DoWork can run them.
                                AccessOperationParameters writepcOpParams = new AccessOperationParameters();
                                writepcOpParams.m_AccessParams = writePCParams;
                                // The write operation code sends the shared DoWork down its
                                // WriteWait branch.
                                writepcOpParams.m_AccessOperation = ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE;

                                BackgroundWorker writeStoredPCBackgroundWorker = new BackgroundWorker();
                                writeStoredPCBackgroundWorker.DoWork += new DoWorkEventHandler(this.accessBackgroundWorker_DoWork);
                                // Completion goes to the stored PC handler and not the shared one,
                                // so this handler enables the group box again and stores the new
                                // value in Tag.
                                writeStoredPCBackgroundWorker.RunWorkerCompleted +=
                                    new RunWorkerCompletedEventHandler(this.writeStoredPCBackgroundWorker_RunWorkerCompleted);

                                // RunWorkerAsync returns at once, and the write happens on a
                                // worker thread.
                                writeStoredPCBackgroundWorker.RunWorkerAsync(writepcOpParams);
                            }
                        }
                        else
                        {
                            e.KeyChar = Char.ToUpperInvariant(e.KeyChar);
                            //check to see if the data is valid
                            if (char.IsLetterOrDigit(key) && !Utilities.IsHexDigit(key))
                            {
                                e.Handled = true;
                            }
                        }
                    } 
                    catch (Exception ex)
                    {
                        writeOutputTextBox(ex.Message);                      
                    }                
            }

            //get the length of the EPC and display it in the epc length label
            void epcTextBox_TextChanged(object sender, System.EventArgs e)
            {
                // Two hex characters make one byte, so 24 characters show as 96 bits. A trailing
                // odd character is not counted.
                int bitLength = (epcTextBox.Text.Length / 2) * 8;
                epcLengthLabel.Text = bitLength + " bits";
            }


            //Get EPC button click Event
            void getEPCButton_Click(object sender, System.EventArgs e)
            {
                // Reads the EPC of the selected tag. The number of words to read comes from the
                // stored PC value in storedPCTextBox.
                try
                {
                    if (m_SelectedTagEpcID == string.Empty)
                    {
                        writeOutputTextBox (OutputTextBoxDisplayResource.NoTagSelected);                                               
                        return;
                    }
                
                    // Fewer than four hex characters is less than one 16-bit word. The box turns
                    // crimson and nothing is read.
                    if (epcTextBox.Text.Length < 4)
                    {
                        writeOutputTextBox ( ": EPC field should be at least 1 WORD");
                        epcTextBox.ForeColor = Color.Crimson;
                        return;
                    }

                    if (storedPCTextBox.Text.Length == 0)
                    {
                        // An empty stored PC box is filled with "3000" before parsing, and that
                        // value is what sets the read length.
                        storedPCTextBox.Text = "3000";
                    }

                    // Parsed as base 16. Text that is not hex, or a value above FFFF, throws, and
                    // the exception message is shown.
                    UInt16 storedPCValue = Convert.ToUInt16(storedPCTextBox.Text, 16);                   
                    // The result is a count of 16-bit words, because the byte count below doubles
                    // it.
                    int epcLen = getEPCLength(storedPCValue);                   

                    ReadAccessParams readEpcParms = new ReadAccessParams();
                    readEpcParms.MemoryBank  = MEMORY_BANK.MEMORY_BANK_EPC;
                    // Byte offset 4 is word 2, which is past both the CRC (word 0) and the PC
                    // (word 1). The read therefore starts at the first EPC word.
                    readEpcParms.ByteOffset = 4; //skip the first word which is CRC                    
                    // Each word is two bytes. If getEPCLength returns 6, ByteCount is 12.
                    readEpcParms.ByteCount =  (uint)(epcLen*2);//convert to byte

                    //set operation parameters
                    AccessOperationParameters readEpcOpParams = new AccessOperationParameters();
                    readEpcOpParams.m_AccessParams = readEpcParms;
                    // The read code sends the shared DoWork down its ReadWait branch, and the
                    // completion handler then sends the data to processEPC.
                    readEpcOpParams.m_AccessOperation = ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ;

                    //Do memory access operation on the tag
                    doAccess(readEpcOpParams);



                } 
                catch (Exception ex)
                {
                    writeOutputTextBox ( ex.Message);
                }
            }

           

             //method for performing read/write access on the tags
            private void accessBackgroundWorker_DoWork(object sender, DoWorkEventArgs accessEvent)
            {
                // Runs on the worker thread. It carries out the read or write described by the
                // AccessOperationParameters argument and always produces an AccessOperationResult,
                // which the completion handler then checks.
                try
                {
                    //object that will store the operation results
                    AccessOperationResult accessOperResults = new AccessOperationResult();

                    //set the results to success
                    accessOperResults.m_AccessResult = RFIDResults.RFID_ACCESS_SUCCESS;

                    // aTag stays null for writes, and for reads when no tag is selected.
                    TagData aTag = null;

                    //cast the object to the AccessOperationParameters to store the parameters
                    AccessOperationParameters accessOpParams = (AccessOperationParameters)accessEvent.Argument;
                    // The inner try turns reader exceptions into result codes, so a failed access
                    // still gives a result object and not an error.
                    try
                    {
                        if (accessOpParams.m_AccessOperation == ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ)
                        {
                            // The operation and memory bank are recorded before the reader call.
                            // If the call throws, failure messages can still name the bank.
                            accessOperResults.m_AccessOperation = accessOpParams.m_AccessOperation;

                            // Casting to ReadAccessParams here requires read operations to carry
                            // read parameters. A mismatch throws inside the inner try.
                            accessOperResults.m_MemoryBank = ((ReadAccessParams)accessOpParams.m_AccessParams).MemoryBank;

                            //if there is a non-empty EPC string 
                            if (!string.IsNullOrEmpty(m_SelectedTagEpcID))        
                            {                             
                                
                                //Do prefilters
                                setAccessPreFilters();

                                //do the read
                                aTag = m_ConnectedReader.Actions.TagAccess.ReadWait(m_SelectedTagEpcID,
                                                                                   (ReadAccessParams)accessOpParams.m_AccessParams, null);
                                // The returned tag is kept so the completion handler can check its
                                // OpStatus and read its MemoryBankData.
                                accessOperResults.m_ReadTag = aTag;
                            }

                        }
                        else if (ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE == accessOpParams.m_AccessOperation)
                        {
                            accessOperResults.m_AccessOperation = accessOpParams.m_AccessOperation;

                            accessOperResults.m_MemoryBank = ((WriteAccessParams)accessOpParams.m_AccessParams).MemoryBank;
                            
                            //if there is a non-empty EPC string 
                            if (!string.IsNullOrEmpty(m_SelectedTagEpcID))           
                            {                               
                                 //Do prefilters
                                setAccessPreFilters();

                                // WriteWait blocks until the write finishes. Success is shown only
                                // by the absence of an exception, so m_AccessResult keeps its
                                // initial success value.
                                m_ConnectedReader.Actions.TagAccess.WriteWait(m_SelectedTagEpcID,
                                                                                   (WriteAccessParams)accessOpParams.m_AccessParams, null);
                            }
                            else
                            {
                                // With no tag selected nothing is written.
                                accessOperResults.m_AccessResult = RFIDResults.RFID_ACCESS_NOT_INITIATED;
                            }
                        }
                    }
                    catch (OperationFailureException ofe)
                    {
                        // An OperationFailureException carries the reader's own result code, and
                        // that code is passed on unchanged.
                        accessOperResults.m_AccessResult = ofe.Result;
                    }
                    catch (InvalidUsageException)
                    {
                        // An InvalidUsageException becomes a parameter error code.
                        accessOperResults.m_AccessResult = RFIDResults.RFID_API_PARAM_ERROR;
                    }
                    catch (Exception)
                    {
                        // Any other exception becomes the general read or write failure for the
                        // operation that was running.
                        if (accessOpParams.m_AccessOperation == ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ)
                        {
                            accessOperResults.m_AccessResult = RFIDResults.RFID_ACCESS_READ_FAILURE;
                        }
                        else if (ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE == accessOpParams.m_AccessOperation)
                        {
                            accessOperResults.m_AccessResult = RFIDResults.RFID_ACCESS_WRITE_FAILURE;
                        }
                    }

                    // The result is assigned after the inner try, so every path through it sets
                    // Result.
                    accessEvent.Result = accessOperResults;
                } 
                catch (Exception ex)
                {
                    // Only exceptions raised outside the inner try reach this handler.
                    writeOutputTextBox ( ex.Message);
                }
            }

            //after the do work event is finished this event is fired
            private void accessBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs accessEvents)
            {
                    // Runs on the UI thread after DoWork. It reports the outcome and sends
                    // successful read data to the handler for its memory bank.
                    try
                    {
                        // The Result set by accessBackgroundWorker_DoWork is cast back to
                        // AccessOperationResult.
                        AccessOperationResult result = (AccessOperationResult)accessEvents.Result;
                        // A read only counts as successful when the call result is success and the
                        // returned tag's OpStatus is also success.
                        if (result.m_AccessResult == RFIDResults.RFID_ACCESS_SUCCESS)
                        {
                            if ((ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ == result.m_AccessOperation ) && 
                                (ACCESS_OPERATION_STATUS.ACCESS_SUCCESS == result.m_ReadTag.OpStatus))
                            {
	                            // The memory bank of the returned tag decides which method gets
	                            // its data as a string: user memory, TID or EPC.
	                            if (MEMORY_BANK.MEMORY_BANK_USER == result.m_ReadTag.MemoryBank)
		                        {
                                    processUserMemory(result.m_ReadTag.MemoryBankData.ToString());
		                        }
		                        else if (MEMORY_BANK.MEMORY_BANK_TID == result.m_ReadTag.MemoryBank)
		                        {
			                        processTID(result.m_ReadTag.MemoryBankData.ToString());
		                        }
		                        else if(MEMORY_BANK.MEMORY_BANK_EPC == result.m_ReadTag.MemoryBank)
		                        {
			                        processEPC(result.m_ReadTag.MemoryBankData.ToString());			                                                      
		                        }							
                            }
                            else if (ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE == result.m_AccessOperation)
                            {
                                // Every successful write that completes here reports this same
                                // user-memory message.
                                writeOutputTextBox ( " User Memory Write succeed ");
                            }
                            else if (ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ == result.m_AccessOperation)
                            {
                                // This is reached when the reader call succeeded but the tag
                                // reported a failed OpStatus, and that status is shown.
                                writeOutputTextBox(" Memory Read Failed : " + result.m_ReadTag.OpStatus.ToString());
                            }
                        }
                        else if (ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ == result.m_AccessOperation)
                        {
                            // On failure the bank recorded in DoWork is used, because m_ReadTag
                            // may be null when the call threw.
                            if (MEMORY_BANK.MEMORY_BANK_USER == result.m_MemoryBank)
                            {
                                writeOutputTextBox (" User Memory Read Failed : " + result.m_AccessResult.ToString());
                            }
                            else if (MEMORY_BANK.MEMORY_BANK_TID == result.m_MemoryBank)
                            {
                                writeOutputTextBox ( " TID Memory Read Failed : " + result.m_AccessResult.ToString());
                            }
                            else if (MEMORY_BANK.MEMORY_BANK_EPC == result.m_MemoryBank)
                            {
                                writeOutputTextBox ( " EPC Memory Read Failed : " + result.m_AccessResult.ToString());
                            }
                        }
                        else if (ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE == result.m_AccessOperation)
                        {
                            // Any failed write that completes here is reported as a user memory
                            // write with its result code.
                            writeOutputTextBox ( " User Memory Write Failed :" + result.m_AccessResult.ToString());
                        }


                        // The pre-filter added before the access is deleted afterwards, so it does
                        // not narrow later reader operations.
                        m_ConnectedReader.Actions.PreFilters.DeleteAll();
                    } 
                    catch (Exception e)
                    {
                        writeOutputTextBox (e.Message);
                    }
            }

             //do the access
            private void doAccess(AccessOperationParameters aop)
            {
                // Runs any AccessOperationParameters through the shared DoWork and completion
                // handlers on a new worker. The Get EPC button uses it for reads.
                try
                {
                    //do the access on the background thread
                    BackgroundWorker accessBackgroundWorker = new BackgroundWorker();
                    accessBackgroundWorker.DoWork +=
                        new DoWorkEventHandler(this.accessBackgroundWorker_DoWork);
                    accessBackgroundWorker.RunWorkerCompleted +=
                        new RunWorkerCompletedEventHandler(this.accessBackgroundWorker_RunWorkerCompleted);

                    // Returns at once. The completion handler runs on the UI thread once the
                    // access finishes.
                    accessBackgroundWorker.RunWorkerAsync(aop);
                } 
                catch (Exception ex)
                {
                    writeOutputTextBox( ex.Message);
                }

            }       

            //bg doWork to write an epc for a tag
            private void writeEPCBackgroundWorker_DoWork(object sender, DoWorkEventArgs accessEvent)
            {
                // Runs on the worker thread. It writes the EPC field of the selected tag and
                // reports a bare RFIDResults code as the worker result.
                try
                {
                    // Starts as success. If no tag is selected, nothing is written and the result
                    // stays success.
                    RFIDResults result = RFIDResults.RFID_ACCESS_SUCCESS;

                    //cast the object to the WriteSpecificFieldAccessParams to store the parameters
                    WriteSpecificFieldAccessParams accessOpParams = (WriteSpecificFieldAccessParams)accessEvent.Argument;
                    
                    try
                    {                    
                        //if there is a non-empty EPC string 
                        if ((m_SelectedTagEpcID != string.Empty))                        
                        {
                            // Pre-filters are set first, so the write that follows is preceded by
                            // the select on the selected tag's PC word.
                            setAccessPreFilters();

                            // Blocks until the write ends. Any failure shows up as an exception,
                            // which is caught below.
                            m_ConnectedReader.Actions.TagAccess.WriteTagIDWait(m_SelectedTagEpcID,
                                                                           accessOpParams, null);    
                        }                                           
                    }
                    catch (OperationFailureException ofe)
                    {
                        // The reader's own failure code is passed on unchanged.
                        result=  ofe.Result;
                    }
                    catch (InvalidUsageException)
                    {
                        result = RFIDResults.RFID_API_PARAM_ERROR;
                    }
                    catch (Exception)
                    {
                        // Any other exception becomes the general write failure code.
                        result = RFIDResults.RFID_ACCESS_WRITE_FAILURE;
                    }

                    // Result is boxed as an RFIDResults value. The completion handler unboxes it.
                    accessEvent.Result = result;

                    
                } 
                catch (Exception ex)
                {
                    // Exceptions outside the inner try are only shown, and Result is left unset.
                    writeOutputTextBox (ex.Message);
                }
            }


            //write the EPC
            private void writeEPCBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs accessEvents)
            {
                // Runs on the UI thread after the EPC write. It enables the group box again,
                // reports the result and clears the pre-filters.
                try
                {
                    // The boxed RFIDResults value returned by writeEPCBackgroundWorker_DoWork is
                    // unboxed here.
                    RFIDResults retValue = (RFIDResults)accessEvents.Result;
                    //enable the groupbox
                    tagDetailsGroupBox.Enabled = true;
                    // Only RFID_ACCESS_SUCCESS counts as success. Any other code is shown by name.
                    if (retValue == RFIDResults.RFID_ACCESS_SUCCESS)
                    {
                        writeOutputTextBox ( " EPC Write succeed ");
                        epcTextBox.ForeColor = Color.Green;
                        // Records the written text in Tag, so epcTextBox_KeyPress ignores Enter
                        // until the EPC is changed again.
                        epcTextBox.Tag = epcTextBox.Text;
                    }
                    else
                    {
                        writeOutputTextBox (" EPC Write Falied: " + retValue.ToString());

                    }

                    // Deletes the pre-filter that writeEPCBackgroundWorker_DoWork added before the
                    // write.
                    m_ConnectedReader.Actions.PreFilters.DeleteAll();
                } 
                catch (Exception e)
                {
                    writeOutputTextBox( e.Message);
                }
            }

            //write the storedPC
            private void writeStoredPCBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs accessEvents)
            {
                   // Runs on the UI thread after a stored PC write run by the shared DoWork. It
                   // enables the group box again and reports the result.
                   try
                    {
                        // The result is the AccessOperationResult built by
                        // accessBackgroundWorker_DoWork, because the write went through that
                        // method.
                        AccessOperationResult result = (AccessOperationResult)accessEvents.Result;
                        RFIDResults retValue = result.m_AccessResult;
                        //enable the groupbox
                        tagDetailsGroupBox.Enabled = true;
                        if (retValue == RFIDResults.RFID_ACCESS_SUCCESS)
                        {
                            writeOutputTextBox ( " Stored PC Write success: ");
                            storedPCTextBox.ForeColor = Color.Green;
                            // On success the box turns green and Tag records the written value.
                            storedPCTextBox.Tag = storedPCTextBox.Text;
                        }
                        else
                        {
                            writeOutputTextBox ( " Stored PC Write Falied: " + retValue.ToString());
                        }

                        // Deletes the pre-filter that was added before the write.
                        m_ConnectedReader.Actions.PreFilters.DeleteAll();
                    } 
                    catch (Exception e)
                    {
                        writeOutputTextBox ( e.Message);
                    }

            }

            //set pre-Filters
            public void setAccessPreFilters()
            {
              // Replaces any pre-filters on the reader with one filter that matches the selected
              // tag's PC word in the EPC bank. The DoWork methods call it before each access, and
              // the completion handlers delete it afterwards.
              try
              {
                    // Existing filters are cleared first, so only the filter built here is active
                    // for the access.
                    m_ConnectedReader.Actions.PreFilters.DeleteAll();

                    PreFilter[] epcPreFilter = new PreFilter[1];

                    byte[] mask;
            
                        //get the curent tag and check it's PC bits                                                                       
                        TagDataEx tag = m_TagDataHashtable[m_SelectedTagEpcID];
                        // The PC comes from the latest tag data stored for the selected EPC.
                        ushort pc = tag.m_LatestTagData.PC;

                        int  preFilterCount=0;
                        //the pre-filter matches the PC word of the selected tag in the EPC bank
                        {
                            epcPreFilter[preFilterCount] = new PreFilter();
                            // The PC is split into bytes, most significant first. PC 0x3000 gives
                            // pcmsb 0x30 and pclsb 0x00, so the mask is {0x30, 0x00}.
                            byte pclsb = (byte)(pc & 0xff);
                            byte pcmsb = (byte)(pc >> 8);
                            mask = new byte[] {pcmsb, pclsb};
                            // Bit offset 16 is word 1 of the EPC bank, which is the PC word just
                            // after the CRC.
                            epcPreFilter[preFilterCount].BitOffset       = 16;
                            epcPreFilter[preFilterCount].TagPattern      = mask;
                            // Two mask bytes make 16 bits, so the whole PC word is compared.
                            epcPreFilter[preFilterCount].TagPatternBitCount = (uint)(mask.Length * 8);
                            epcPreFilter[preFilterCount].MemoryBank         = MEMORY_BANK.MEMORY_BANK_EPC;
                            epcPreFilter[preFilterCount].FilterAction       = FILTER_ACTION.FILTER_ACTION_STATE_UNAWARE;
                            // As the action name says, tags whose PC matches are selected and the
                            // rest are unselected, so the access is aimed at tags that share the
                            // selected tag's PC.
                            epcPreFilter[preFilterCount].StateUnawareAction.Action = STATE_UNAWARE_ACTION.STATE_UNAWARE_ACTION_SELECT_NOT_UNSELECT;
                       
                        }

                        // Every non-null array entry is added to the reader.
                        foreach (PreFilter pf in epcPreFilter)
                        {
                            if (pf != null)
                            m_ConnectedReader.Actions.PreFilters.Add(pf);
                        }                                              
              }   
                catch (Exception e)
                {
                        // Any failure, for example during the lookup or when adding the filter, is
                        // only shown in the output box.
                        writeOutputTextBox ( e.Message);
                }

            }

            #region Reader Information
                //decode the designer ID into something we can understand.  Ex: 806 = NXP
                static public string getTagMaskDesignerID(string id, out string url)
                {
                    // Maps a three-character designer code to a manufacturer name and returns it.
                    // The web address is returned through the out parameter.
                    string mfgName=string.Empty;
                    // Codes are matched exactly as text, so "00a" in lower case does not match
                    // "00A" and falls to the default.
                    switch (id)
                    {
                        case "001" :
                            mfgName = "Impinj" ;
                            url = "www.impinj.com";
                            break;
                        case "002" :
                            mfgName     = "Texas Instruments";
                            url         = "www.ti.com";
                            break;
                        case "003" :
                            mfgName     = "Alien Technology";
                            url         = "www.alientechnology.com";
                            break;
                        case "004" :
                            mfgName     = "Intelleflex";
                            url         = "www.intelleflex.com";
                            break;
                        case "005" :
                            mfgName     = "Atmel";
                            url         = "www.atmel.com";
                            break;
                        case "006" :
                            mfgName     = "NXP" ;
                            url         = "www.nxp.com/#/pip/pip=[pfp=50483]|pp=[t=pfp,i=50483]";
                            break;
                        case "007" :
                            mfgName     = "ST Microelectronics";
                            url         = "www.st.com";
                            break;
                        case "008" :
                            mfgName     = "EP Microelectronics";
                            url         = "http://web-micfe.web.cern.ch/web-micfe/";
                            break;
                        case "009" :
                            mfgName     = "Motorola";
                            url         = "www.motorola.com";
                            break;
                        case "00A" :
                            mfgName     = "Sentech Snd Bhd";
                            url         = "http://www.senstech.com.my/";
                            break;
                        case "00B" :
                            mfgName = "EM Microelectronics";
                            url     = "www.emmicroelectronic.com";
                            break;
                        case "00C" :
                            mfgName     = "Renesas Technology Corp.";
                            url         = "http://america.renesas.com/";
                            break;
                        case "00D" :
                            mfgName     = "MStar";
                            url         = "http://www.mstarsemi.com/";
                            break;
                        case "00E" :
                            mfgName     = "Tyco International";
                            url         = "www.tyco.com";
                            break;
                        case "00F" :
                            mfgName     = "Quanray Electronics";
                            url         = "http://www.quanray.com/en/home.asp";
                            break;
                        case "010" :
                            mfgName     = "Fujitsu" ;
                            url         = "www.fujitsu.com";
                            break;
                        case "011" :
                            mfgName     = "LSIS"    ;
                            url         = "http://eng.lsis.biz/";
                            break;
                        case "012" :
                            mfgName     = "CAEN RFID srl";
                            url         = "http://www.caenrfid.it/";
                            break;
                        case "013" :
                            mfgName     = "Productivity Engineering Gesellschaft fuer IC Design mbH";
                            url         = "www.pe-icdesign.com";
                            break;

                        // Each code from "801" to "813" gives the same name and address as the
                        // code with "0" in place of the leading "8".
                        case "801" :
                            mfgName     = "Impinj";
                            url         = "www.impinj.com";
                            break;
                        case "802" :
                            mfgName     = "Texas Instruments";
                            url         = "www.ti.com";
                            break;
                        case "803" :
                            mfgName     = "Alien Technology";
                            url         = "www.alientechnology.com";
                            break;
                        case "804" :
                            mfgName     = "Intelleflex";
                            url         = "www.intelleflex.com";
                            break;
                        case "805" :
                            mfgName     = "Atmel";
                            url         = "www.atmel.com";
                            break;
                        case "806" :
                            mfgName = "NXP";
                            url     = "www.nxp.com/#/pip/pip=[pfp=50483]|pp=[t=pfp,i=50483]";
                            break;
                        case "807" :
                            mfgName     = "ST Microelectronics";
                            url         = "www.st.com";
                            break;
                        case "808" :
                            mfgName     = "EP Microelectronics";
                            url         = "http://web-micfe.web.cern.ch/web-micfe/";
                            break;
                        case "809" :
                            mfgName     = "Motorola" ;
                            url         = "www.motorola.com";
                            break;
                        case "80A" :
                            mfgName     = "Sentech Snd Bhd" ;
                            url         = "http://www.senstech.com.my/";
                            break;
                        case "80B" :
                            mfgName     = "EM Microelectronics";
                            url         = "www.emmicroelectronic.com";
                            break;
                        case "80C" :
                            mfgName     = "Renesas Technology Corp.";
                            url         = "http://america.renesas.com/";
                            break;
                        case "80D" :
                            mfgName     = "MStar";
                            url         = "http://www.mstarsemi.com/";
                            break;
                        case "80E" :
                            mfgName     = "Tyco International"; 
                            url         = "www.tyco.com";
                            break;
                        case "80F" :
                            mfgName     = "Quanray Electronics";
                            url         = "http://www.quanray.com/en/home.asp";
                            break;
                        case "810" :
                            mfgName     = "Fujitsu" ; 
                            url         = "www.fujitsu.com";
                            break;
                        case "811" :
                            mfgName     = "LSIS"    ;
                            url         = "http://eng.lsis.biz/";
                            break;
                        case "812" :
                            mfgName     = "CAEN RFID srl";
                            url         = "http://www.caenrfid.it/";
                            break;
                        case "813" :
                            mfgName     = "Productivity Engineering Gesellschaft fuer IC Design mbH";
                            url         = "www.pe-icdesign.com";
                            break;
                        // Unknown codes, including an empty string, give empty strings for both
                        // the name and the address, so url is assigned on every path.
                        default:
                            mfgName     = string.Empty;
                            url         = string.Empty;
                            break;
                    }
                    // Callers can test the returned name for empty to tell that the code was not
                    // recognised.
                    return (mfgName);
                }

               
                #endregion



            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
            protected override void Dispose(bool disposing)
            {
                // The designer components container is disposed only when disposing is true, that
                // is on an explicit Dispose.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                // Base disposal always runs, including on the finalizer path when disposing is
                // false.
                base.Dispose(disposing);
            }
        
    }
}
