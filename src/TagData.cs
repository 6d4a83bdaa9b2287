using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Symbol.RFID3;

namespace SessionOne
{
    /// <summary>Tag Data Class</summary>
    class TagDataEx
    {
		#region Simple storage of data about the tags code.
		//There is one TagDataEx object per tag seen.

		internal List<TagReadStatistics> m_TagReadHistory = new List<TagReadStatistics>();

		#region readStatisticsPerAntenna
		/// <summary>
		/// To find out which antenna is closest. 
		/// Using a trend over the last n values for each antenna.
		/// </summary>
		static int Simultaneous = 200; //Simultaneously seen per antenna - i.e. when are two tags to be recognized as the same, just flash by one after the other
		/// <summary>
		/// getTagDirection needs MinimumTrend + AverageNumValues - 1 readings on an antenna. That
		/// is 5 + 1 - 1 = 5 by default, or 7 when averaging over 3.
		/// </summary>
		static internal int MinimumTrend = 5; //How many readings must confirm an antenna or is ann image to be shown.
		/// <summary>
		/// This is in milliseconds, measured from DateTime.Now back to the oldest reading that
		/// enters the trend.
		/// </summary>
		static internal int ExcludeOlderThan = 2000;//Older than consideration of being our target is the image to be set.
		/// <summary>
		/// Values of zero or less are reset to 1 in getTagDirection, which avoids dividing by zero.
		/// </summary>
		static internal int AverageNumValues = 1;//Attempt to force a greater smoothing of traits by acting on averages rather than 
												 //just single data.
		/// <summary>
		/// Direction of tag movement
		/// </summary>
		internal enum Direction
		{
			/// <summary>
			/// Unknown direction
			/// </summary>
			Unknown = -1,
			/// <summary>
			/// Moving from happy to sad
			/// </summary>
			TowardsSad = 0,
			/// <summary>
			/// Stationary
			/// </summary>
			Stationary = 1,
			/// <summary>
			/// Moving from sad to happy
			/// </summary>
			TowardsHappy = 2
		}

		//There is a list per antenna
		internal AntennaReadStatistics[] m_AntannaReadStatistics;

		#endregion//readStatisticsPerAntenna

        internal Symbol.RFID3.TagData m_LatestTagData;
		internal string m_Name = string.Empty;

		#region Properties
		internal Int64 SeenCount
		{
			get
			{
				return m_seenCount;
			}
			set
			{
				m_seenCount = value;
			}
		}

		private Int64 m_seenCount = 0;
		internal DateTime LastLocalSeenTime
		{
			get
			{
				// This throws on an empty history. The constructor always adds one reading, so
				// after construction the history is never empty.
				return m_TagReadHistory[m_TagReadHistory.Count - 1].m_LocalSeenTime;
			}
		}

		#endregion//Properties

		#region Constructors
		/// <summary>
		/// Constructors
		/// </summary>
		/// <param name="tagData"></param>
		/// <param name="antennaCount"> The number of antennae used by the reader. Needed for knowing how many TagReadReports
		///	we need in our arrays (in the constructor).</param>
		internal TagDataEx(TagData tagData, DateTime seenTime, int antennaCount)
		{
			// The antenna array must exist before the first reading is added. Antenna IDs
			// 1..antennaCount map to slots 0..antennaCount-1. ID 0, or an ID above antennaCount,
			// throws IndexOutOfRangeException.
			initAntennas(antennaCount);
			this.addToTagReadHistory(tagData, seenTime);
		}
		#endregion Constructors

		void initAntennas(int antCount)
		{
			m_AntannaReadStatistics = new AntennaReadStatistics[antCount];
			for (int i = 0; i < m_AntannaReadStatistics.Length; i++)
			{
				m_AntannaReadStatistics[i] = new AntennaReadStatistics();
			}
		}

		#region Other Public Methods (addToTagReadHistory, ToString, getTagDirection, getAntenna)
		#region addToTagReadHistory
		/// <summary>
		/// Main function for adding information for antenna paths etc.
		/// m_LocalSeenTime recording all the tag data as it comes in at reporttime.
		/// </summary>
		/// <param name="tag"></param>
		internal void addToTagReadHistory(TagData tag, DateTime localSeenTime)
        {
            //remember this tag as the most recent for this tag ID
            this.m_LatestTagData = tag;

            //Create the object
            TagReadStatistics tr = new TagReadStatistics(localSeenTime,tag);

            //Add to the tag history array for the overall tag
            m_TagReadHistory.Add(tr);

			//Add it for the specific antenna too (note range from 1..4)
			m_AntannaReadStatistics[this.m_LatestTagData.AntennaID - 1].addToReadHistory(tag, localSeenTime);

            // This adds the count reported in each event, not the number of events.
            m_seenCount += tag.TagSeenCount;
        }
        #endregion
        #region ToString
        /// <summary>
        /// Return the name for the tag, either name or the tag ID.
        /// Used for presentation back in the main picturebox.
        /// </summary>
        public override string ToString()
        {
			if (m_Name != null && m_Name.Length > 0)
          	  return m_Name;
            // This is set by every reading, so it is never null after construction.
            return m_LatestTagData.TagID;
        }
        #endregion
        #region getTagDirection
        /// <summary>
        /// Locates direction trend for tag
        /// </summary>
        /// <param name="antID"> antenna which reads this tag</param>
        /// <returns> direction for the tag as seen from reader. </returns>
    internal Direction getTagDirection(int antID)
		{
        	int ant = antID - 1;
			
			if (AverageNumValues <= 0)  
			{
				AverageNumValues = 1;
			}

            //Make a local reference of antenna read statistics, which will be used to do all the math.
            AntennaReadStatistics ars = this.m_AntannaReadStatistics[ant];

            //If no data exist there is no trend to be indicated.
            if (ars.Count < MinimumTrend + AverageNumValues - 1)
            {
                return Direction.Unknown;
            }
            //If we don't have enough readings in the last interval (time) then 
            //we moved too far away and consider that as unknown.
            DateTime Limit = ars.m_AntennaReadHistory[ars.Count - (MinimumTrend + AverageNumValues-1)].m_LocalSeenTime;
            // The span is measured against DateTime.Now, so seen times must be local times.
            TimeSpan Span = DateTime.Now - Limit;

            if (Span > new TimeSpan(0,0,0,0,ExcludeOlderThan))
            {
                return Direction.Unknown;
            }

            //generate a trend line using the rssi list for the MinTrend last entries,
            //if they are not to long ago with available read points.
            ArrayList RssiList = new ArrayList(MinimumTrend);

            // The loop walks from newest to oldest, so index 0 of the list holds the newest point.
            // The order checked below runs the same way.
            for (int i = ars.Count - 1; i >= ars.Count - MinimumTrend; i--)
            {
				double Rssi = 0;
				//Compute avarage RSSI for AvarageNumValues
				for(int j=0;j<AverageNumValues;j++) 
				{
					Rssi += ars.m_AntennaReadHistory[i - j].m_Rssi;
				}
				// Example with AverageNumValues = 2: readings -60 and -63 average to -61.5, and
				// the cast truncates this to -61.
				Rssi /= AverageNumValues;
                RssiList.Add((int)Rssi);
            }

            //Get ordered array of trendline [minTrend.. [avarage values]].
            int[] ordered = (int[])RssiList.ToArray(typeof(int));

            int min = System.Linq.Enumerable.Min(ordered);
            int max = System.Linq.Enumerable.Max(ordered);

            Direction direction = Direction.Unknown;
			// The spread must exceed 3. For min -62 and max -58 the trend is checked; for max -59
			// it is Unknown. A trend that is not steadily in one direction is also Unknown.
			if((min+3) < max)//Must be trendline over noise...
            {
                direction = (SortTools.IsSorted(ordered) ? Direction.TowardsHappy :
                            (SortTools.IsSortedDescending(ordered) ? Direction.TowardsSad : Direction.Unknown));
            }
            return direction;
        }

        #endregion
        #region getAntenna
        /// <summary>
        /// Return the index of the antenna.
		/// If the tag has been absent for a while the data points from
		/// the same antenna are not to old, if so report unknown.
        /// </summary>
        internal int getAntenna()
        {
			TagReadStatistics pos = null;

			//Look at each antenna reading in turn. i.e. which antenna was used
			//the last time this tag was read. Then the one before that, etc.
			for (int i = this.m_TagReadHistory.Count -1;i >= 0;i--) 
			{
				if(pos != null) 
				{
					//Check if time difference is enough to break out.
					TimeSpan time = this.m_TagReadHistory[this.m_TagReadHistory.Count -1].m_LocalSeenTime -
						this.m_TagReadHistory[i].m_LocalSeenTime;
					if(time > new TimeSpan(0,0,0,0,Simultaneous)) 
					{
						break;
					}
					//Look for earlier read results.
					if( this.m_TagReadHistory[i].m_Rssi > pos.m_Rssi) 
					{
						// Only a strictly stronger RSSI replaces pos, so on a tie the newer
						// reading wins.
						pos = this.m_TagReadHistory[i];
					}
				} 
				else //Instantiate
				{
					pos = this.m_TagReadHistory[i];
				}
			}

			if(pos == null) 
			{
				// This is reached only with an empty history. Otherwise the 1-based antenna ID is
				// returned.
				return 0;
			}

			return pos.m_AntennaID;
        }
        #endregion

        #endregion
		#endregion
    }

	/// <summary>
	/// Readings for each antenna
	/// </summary>
	class AntennaReadStatistics
	{
			internal List<TagReadStatistics> m_AntennaReadHistory = new List<TagReadStatistics>();

			public event EventHandler CountChanged;

			public int Count
			{
				get
				{
					return m_AntennaReadHistory.Count;
				}
			}
			internal void addToReadHistory(TagData tag, DateTime localSeenTime)
			{
				//Create the ant data
				TagReadStatistics tr = new TagReadStatistics(localSeenTime, tag);

				//Add it to the list of readings for this antenna
				m_AntennaReadHistory.Add(tr);
				onCountChanged();
			}

			internal DateTime tagLastSeenTimeOnAntenna
			{
				get
				{
					return m_AntennaReadHistory[m_AntennaReadHistory.Count - 1].m_LocalSeenTime;
				}
			}

			internal void clearReadHistory()
			{
				m_AntennaReadHistory.Clear();
				onCountChanged();
			}

			private void onCountChanged()
			{
				EventHandler handler = CountChanged;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
	}

	#region TagReadStatistics class for storage of latest stats.
	/// <summary>
	/// Trimmed tag information
	/// </summary>
	class TagReadStatistics
	{
		internal DateTime m_LocalSeenTime { get; private set; }
		internal SByte m_Rssi { get; private set; }
		internal UInt16 m_AntennaID { get; private set; }
		internal UInt16 m_ChannelIndex { get; private set; }

		/// <summary>
		/// Constructor normally filling time and the tag data from the underlying tag
		/// </summary>
		/// <param name="tag"></param>
		internal TagReadStatistics(DateTime time, TagData tag)
		{
			m_LocalSeenTime = time;
			m_Rssi = tag.PeakRSSI;
			m_AntennaID = tag.AntennaID;
			m_ChannelIndex = tag.ChannelIndex; 
		}
	}
	#endregion//TagReadStatistics
}
