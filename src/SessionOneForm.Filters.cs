/*
 * Builds the filters used when inventory starts: an RSSI post filter for the reader, an EPC
 * pattern turned into a regular expression, and placeholder rows for the tag match list.
 * setEPCFilter sets m_EpcPatternFilter before calling convertFilterPatternToRegex, whose reporting
 * depends on it. getRssiFilter and setSelectedTagsOnListView are called from the connect
 * completion handler just before Inventory.Perform.
 */
using Symbol.RFID3;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SessionOne
{
    public partial class SessionOneForm : Form
    {
       private Dictionary<string, TagDataEx> m_TagDataHashtable = new Dictionary<string, TagDataEx>();
        private Dictionary<string, ListViewItem> listViewItemLookup = new Dictionary<string, ListViewItem>();
        private HashSet<string> m_RejectedTagDataHashtable = new HashSet<string>();

        private int m_RssiLabelHeight = 70;
        private int m_GetReadTagsBufferSize = 1000;
        private int m_SortedColumn = -1;

        /// <summary>
        /// Int32.MaxValue stands for no tag-count stop limit.
        /// </summary>
        private int m_StopAfterNTags = Int32.MaxValue;
        private string m_SelectedTagEpcID = string.Empty;
        private string m_LastImageMapDirectory = ".";
        /// <summary>
        /// Keys are EPCs from the loaded tag list. setSelectedTagsOnListView sets a key's value to
        /// false when it adds a placeholder row for it.
        /// </summary>
        private Dictionary<string, bool> m_TagMatchList = new Dictionary<string, bool>();
        private string m_EpcPattern = string.Empty;
        /// <summary>
        /// Floor in milliseconds for the UDP discovery timeout; setupConnection raises smaller
        /// values to it.
        /// </summary>
        private int m_DeviceDiscoveryTimeout = 5000;

        /// <summary>
        /// The tri-state box decides the mode: Indeterminate means no filter, Checked keeps tags
        /// within the range, Unchecked keeps tags outside it. Returns null when no filter applies,
        /// and callers pass that null straight to Inventory.Perform.
        /// </summary>
        private Symbol.RFID3.PostFilter getRssiFilter()
        {
            Symbol.RFID3.PostFilter postFilter = null;
            try
            {
                if ((rssiFilterCheckBox.CheckState != CheckState.Indeterminate) && (rssiFilterCheckBox.Text.Length > 0))
                {
                    bool InsideFilter = rssiFilterCheckBox.CheckState == CheckState.Checked;

                    if (string.IsNullOrEmpty(rssiFilterMinValTextBox.Text) || string.IsNullOrEmpty(rssiFilterMaxValTextBox.Text))
                    {
                        writeOutputTextBox("RSSI Filter not applied as Values are not valid");
                        return postFilter;
                    }
                    short minValue;
                    // A failed parse leaves the value at 0, so text that is not a number counts as
                    // 0.
                    short.TryParse(rssiFilterMinValTextBox.Text, out minValue);
                    short maxValue;
                    short.TryParse(rssiFilterMaxValTextBox.Text, out maxValue);
                    if (minValue > maxValue)
                    {
                        writeOutputTextBox("RSSI Filter not applied as Min value exceeds Max value");
                        return postFilter;
                    }
                    // Both bounds at 0 are rejected, whereas a range such as -70 to -40 is
                    // accepted.
                    if (minValue == 0 && maxValue == 0)
                    {
                        writeOutputTextBox("RSSI Filter not applied as Values are not valid");
                        return postFilter;
                    }

                    postFilter = new Symbol.RFID3.PostFilter();
                    postFilter.UseRSSIRangeFilter = true;
                    postFilter.RssiRangeFilter.PeakRSSILowerLimit = (sbyte)minValue;
                    postFilter.RssiRangeFilter.PeakRSSIUpperLimit = (sbyte)maxValue;
                    if (InsideFilter)
                    {
                        postFilter.RssiRangeFilter.MatchRange = Symbol.RFID3.MATCH_RANGE.WITHIN_RANGE;
                    }
                    else
                    {
                        postFilter.RssiRangeFilter.MatchRange = Symbol.RFID3.MATCH_RANGE.OUTSIDE_RANGE;
                    }
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
            return postFilter;
        }
        private void setEPCFilter()
        {
            try
            {
                // Checked maps to Include, Unchecked to Exclude and Indeterminate to NotSet. This
                // must be set before the next line because convertFilterPatternToRegex reads it
                // when reporting.
                m_EpcPatternFilter = epcPatternFilterSettingCheckBox.CheckState == CheckState.Checked ? FilterSetting.Include : epcPatternFilterSettingCheckBox.CheckState == CheckState.Unchecked ? FilterSetting.Exclude : FilterSetting.NotSet;
                m_EpcPattern = convertFilterPatternToRegex(epcPatternFilterSettingTextBox.Text);
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
        }
        /// <summary>
        /// Entries split on ',' or ';' become regex alternatives. "*FF" becomes "FF\b" (match at
        /// the end), "3008*" or "3008" becomes "\b3008" (match at the start), so "3008*, *FF" gives
        /// "\b3008|FF\b". Entries that are not hex are counted and skipped.
        /// </summary>
        private string convertFilterPatternToRegex(string input)
        {
            uint wrongPrefixPostfixCount = 0;
            uint correctPattCount = 0;

            string strPattern = string.Empty;

            try
            {
                string[] strPatterns = input.Split(new char[] { ',', ';' });

                foreach (string str in strPatterns)
                {
                    string strPatt = str.Trim();

                    if (strPatt.StartsWith("*"))
                    {
                        string strHexPatt = strPatt.Substring(1, strPatt.Length - 1);

                        if (Utilities.IsHexString(strHexPatt))
                        {
                            strPattern += strPatt.Substring(1, strPatt.Length - 1) + @"\b";
                            correctPattCount++;
                        }
                        else
                        {
                            wrongPrefixPostfixCount++;
                            continue;
                        }
                    }
                    else
                    {
                        string strReqPatt;

                        if (strPatt.EndsWith("*"))
                        {
                            strReqPatt = strPatt.Substring(0, strPatt.Length - 1);
                        }
                        else
                        {
                            strReqPatt = strPatt;
                        }

                        if (Utilities.IsHexString(strReqPatt))
                        {
                            strPattern += @"\b" + strReqPatt;
                            correctPattCount++;
                        }
                        else
                        {
                            wrongPrefixPostfixCount++;
                            // The continue also skips adding a separator, so rejected entries
                            // leave no empty alternative behind.
                            continue;
                        }
                    }
                    // A separator is added after every valid entry, and the last one is cut off
                    // below.
                    strPattern += "|";
                }
                if (!string.IsNullOrEmpty(strPattern))
                    strPattern = strPattern.Substring(0, strPattern.Length - 1);
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
            finally
            {
                // Counts are reported only when the filter is active, so a disabled filter with
                // leftover text writes no messages.
                if (m_EpcPatternFilter != FilterSetting.NotSet)
                {
                    if (wrongPrefixPostfixCount > 0)
                        writeOutputTextBox(wrongPrefixPostfixCount + " Filter(s) pattern Wrong");
                    if (correctPattCount == 0)
                    {
                        string indicationStr = string.Empty;
                        if (m_EpcPatternFilter == FilterSetting.Include)
                            indicationStr = "Included";
                        else if (m_EpcPatternFilter == FilterSetting.Exclude)
                            indicationStr = "Excluded";
                        writeOutputTextBox("Tag paatern is not valid.So no tag is" + indicationStr);
                    }
                }
            }
            return strPattern;
        }
        /// <summary>
        /// Returns false only when tag matching is on but no list is loaded; in that case the view
        /// is cleared and the caller does not start inventory. Otherwise each listed EPC without a
        /// row gets a red placeholder row keyed by the EPC.
        /// </summary>
        private bool setSelectedTagsOnListView()
        {
            bool status = true;
            try
            {
                if (tagMatchCheckBox.Checked)
                {
                    if (m_TagMatchList.Count == 0)
                    {
                        writeOutputTextBox(": For inventoy listed tags, load tags list file(.csv or .txt) contains valid Tagids'");
                        clearButton_Click(null, null);
                        status = false;
                    }
                    if (status)
                    {
                        // The keys are copied with ToArray because the loop writes to
                        // m_TagMatchList, and changing a Dictionary while enumerating its Keys
                        // throws.
                        foreach (string epc in m_TagMatchList.Keys.ToArray())
                        {
                            // The indexer looks up rows by Name, which is why new rows get Name
                            // set to the EPC.
                            ListViewItem listViewItem = tagReadsListView.Items[epc];
                            if (listViewItem == null)
                            {
                                listViewItem = new ListViewItem(epc);
                                listViewItem.Name = epc;
                                tagReadsListView.Items.Add(listViewItem);
                                listViewItem.BackColor = Color.Red;
                                m_TagMatchList[epc] = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                writeOutputTextBox(ex.Message);
            }
            return status;
        }
    }
}
