using Symbol.RFID3;

namespace SessionOne
{
    /// <summary>RFMode Class</summary>
    public class RfMode
    {
		#region Variables
		private RFModeTableEntry rfModeTableEntry;
        public uint minTari;
		public uint modeId;
		public uint RFModeTableIndex;
		#endregion

		#region Constructors
		/// <summary>
		/// rfmte refers to the RfModeTableEntry. RFModeTableIndex is the index
		/// of this rfModeEntry in the RFMode table of the reader.
		/// </summary>
		public RfMode(RFModeTableEntry rfmte, uint RFModeTableIndex)
		{
			// The whole entry is kept so that ToString can list every field. minTari and modeId
			// are copies taken now.
			this.rfModeTableEntry = rfmte;
			this.minTari = rfmte.MinTariValue;
			this.modeId = rfmte.ModeIdentifier;
			this.RFModeTableIndex = RFModeTableIndex;
		}
		#endregion

		#region Public Informational Methods
		/// <summary>
		/// ToString method outputs a string representation of the mode.
		/// Used to populate a list of modes in the GUI.
		/// </summary>
		public override string ToString()
		{
			// The fields carry no labels, so their order is the only key: id, divide ratio,
			// forward link modulation, max tari, min tari, modulation, PIE, step tari.
			return "Mode " + this.rfModeTableEntry.ModeIdentifier + ": " +
				this.rfModeTableEntry.DivideRatio.ToString() + 
				", " + this.rfModeTableEntry.ForwardLinkModulationType.ToString() +
				", " + this.rfModeTableEntry.MaxTariValue.ToString() + 
				", " + this.rfModeTableEntry.MinTariValue.ToString() + 
				", " + this.rfModeTableEntry.Modulation.ToString() + 
				", " + this.rfModeTableEntry.PieValue.ToString() + 
				", " + this.rfModeTableEntry.StepTariValue.ToString();
		}
		#endregion

	}
}
