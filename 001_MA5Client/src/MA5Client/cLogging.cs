/*
 * Keeps logging definitions read from Logging.set in a given folder and exposes one at a time as a
 * cursor. Setting Index or IndexByName copies that entry into the shared log field, and the
 * read-only properties report from it. Each entry holds a name, a flag, a send interval, a start
 * time of day, from/to message pairs and users. SendNow says whether the current entry's next send
 * time has passed and, if so, schedules the following one. Assigning Loggings replaces the list,
 * saves the file and recomputes all send times.
 */
using System;
using System.Collections;
using System.IO;

namespace MA5Client
{
	public class cLogging
	{
		public struct LogMsgStruct
		{
			public string strFrom;
			public string strTo;
		}

		public struct LoggingStruct
		{
			public string strName;
			public bool bolMA5Log;
			public TimeSpan tspSend;
			public TimeSpan tspStart;

			public ArrayList aryMsgs;
			public ArrayList aryUsers;
			public DateTime datNextSendTime;
		}

		/// <summary>
		/// Holds boxed LoggingStruct values, so reading an element yields a copy.
		/// </summary>
		private ArrayList maryLogging = new ArrayList();
		private string mstrSetupFile = "";
		private int mintIndex = -1;
		/// <summary>
		/// A copy of the current entry. Changes to it reach maryLogging only when assigned back, as
		/// CalcNextSendTime does.
		/// </summary>
		private LoggingStruct log = new LoggingStruct();

		public cLogging(string strSetupFolder) 
		{
			try
			{
				mstrSetupFile = strSetupFolder + @"\Logging.set";
				Logging_Load();
				CalcAllNextSendTimes();
			}
			catch
			{

			}

		}


		/// <summary>
		/// Each line has the form name;flag;send;start|from=to;...|user;... The flag is true only
		/// for "1", only hour and minute of the two times are kept, and a message without "=" maps
		/// to itself. "Daily;1;01:00;06:30|A=B;C|u1" gives interval 1h, start 6h30, messages A to B
		/// and C to C, and user u1. An exception stops reading but keeps entries already added.
		/// </summary>
		private void Logging_Load()
		{
			try
			{
				mintIndex = -1;
				string strLine = "";
				maryLogging.Clear();

				if (File.Exists(mstrSetupFile))
				{
					using (StreamReader sr = new StreamReader(mstrSetupFile))
					{
						while(sr.Peek() >= 0)
						{
							strLine = sr.ReadLine().Trim();

							if (strLine != "")
							{
								LoggingStruct work = new LoggingStruct();
								int i;
                                string[] stra;
                                string[] strb = strLine.Split('|');
								string[] strc = strb[0].Split(';');
								work.strName = strc[0];
								work.bolMA5Log = false;
								if (strc.Length > 1)
									work.bolMA5Log = (strc[1] == "1");
								work.tspSend = new TimeSpan(0,0,0);
								// A field that IsDate rejects leaves the time at zero.
								if (strc.Length > 2)
									if (Microsoft.VisualBasic.Information.IsDate(strc[2]))
									{
										DateTime dt = DateTime.Parse(strc[2]);
                                        work.tspSend = new TimeSpan(dt.Hour, dt.Minute, 0);
									}
								work.tspStart = new TimeSpan(0, 0, 0);
								if (strc.Length > 3)
									if (Microsoft.VisualBasic.Information.IsDate(strc[3]))
									{
										DateTime dt = DateTime.Parse(strc[3]);
                                        work.tspStart = new TimeSpan(dt.Hour, dt.Minute, 0);
									}


								ArrayList arrt = new ArrayList();
								if (strb.Length > 1)
								{
									stra = strb[1].Split(';');
									for (i=0; i<stra.Length; i++)
									{
										string[] strs = stra[i].Split('=');
										if (strs[0] != "")
										{
											LogMsgStruct logmsg = new LogMsgStruct();
											logmsg.strFrom = strs[0];
											if (strs.Length > 1)
											{
												logmsg.strTo = strs[1];
											}
                                            else
                                            {
                                                logmsg.strTo = logmsg.strFrom;
                                            }
											arrt.Add(logmsg);
										}
									}
								}
								work.aryMsgs = arrt;

								arrt = new ArrayList();
								if (strb.Length > 2)
								{
									stra = strb[2].Split(';');
									for (i=0; i<stra.Length; i++)
										if (stra[i] != "")
											arrt.Add(stra[i]);
								}
								work.aryUsers = arrt;

								maryLogging.Add(work);
							}

						}

					}

				}

			}
			catch
			{
				
			}

		}

		/// <summary>
		/// Walks the list through Index so that each entry passes through log. In text, ';' becomes
		/// ',' and '|' becomes ''' to keep fields apart. Times are written by TimeSpan.ToString,
		/// e.g. "01:00:00", which the loader reads back as hour 1. Index ends at -1, so any
		/// previous selection is cleared.
		/// </summary>
		private void Logging_Save()
		{
			try
			{
				string strLine = "";

				using (StreamWriter sw = new StreamWriter(mstrSetupFile, false))
				{
					for (int j=0; j<this.Count; j++)
					{
						Index = j;
						log.strName = log.strName.Replace(";", ",").Replace("|", "'");

						strLine = log.strName + ";" + Convert.ToInt32(log.bolMA5Log).ToString() + ";" + log.tspSend.ToString() + ";" + log.tspStart.ToString() + "|";
						for (int i=0; i<log.aryMsgs.Count; i++)
						{
							LogMsgStruct logmsg = (LogMsgStruct) log.aryMsgs[i];
							if (i > 0) strLine += ";";
							strLine += logmsg.strFrom.Replace(";", ",").Replace("|", "'") + "=" + logmsg.strTo.Replace(";", ",").Replace("|", "'");
						}
						strLine += "|";
						for (int i=0; i<log.aryUsers.Count; i++)
						{
							if (i > 0) strLine += ";";
							strLine += log.aryUsers[i].ToString().Replace(";", ",").Replace("|", "'");
						}
						sw.WriteLine(strLine);

					}
					// The final blank line trims to empty and is skipped on load.
					sw.WriteLine(" ");
				}
				Index = -1;
			}
			catch
			{
				
			}

		}

		public int Count
		{
			get
			{
				return maryLogging.Count;
			}

		}

		public int Index
		{
			get
			{
				return mintIndex;
			}
			set
			{
				try
				{
					// Out-of-range values, including -1, clear the selection through
					// Logging_SetNone.
					if (value > -1 && value < maryLogging.Count)
					{
						mintIndex = value;
						log = (LoggingStruct) maryLogging[value];
					}
					else
					{
						Logging_SetNone();
					}
				}
				catch
				{
					
				}
			}

		}
		
		public string IndexByName
		{
			get
			{
				return log.strName;
			}
			// Selects entries in order through Index and stops at the first exact name match. With
			// no match, the selection is cleared.
			set
			{
				try
				{
					bool bolFound = false;
					for (int i=0; i<this.Count; i++)
					{
						this.Index = i;
						if (log.strName == value)
						{
							bolFound = true;
							i = this.Count;
						}
					}
					if (!bolFound)
					{
						Logging_SetNone();
					}
				}
				catch
				{
					
				}
			}
		}

		private void Logging_SetNone()
		{
			try
			{
				mintIndex = -1;
				log = new LoggingStruct();
				log.strName = "";
				log.bolMA5Log = false;
				log.tspSend = new TimeSpan(0, 0, 0);
				log.tspStart = new TimeSpan(0, 0, 0);
				log.aryMsgs = new ArrayList();
				log.aryUsers = new ArrayList();
			}
			catch
			{
				
			}

		}

		public ArrayList Loggings
		{
			get
			{
				return maryLogging;
			}
			// Each element must be a LoggingStruct. A different type throws InvalidCastException,
			// which is caught here, leaving only the elements copied before it and nothing saved.
			set
			{
				try
				{
					// A copy is taken first: the value may be this very list.
					value = new ArrayList(value);
					maryLogging.Clear();
					for (int i=0; i<value.Count; i++)
					{
						LoggingStruct work = (LoggingStruct) value[i];
						maryLogging.Add(work);
					}
					Logging_Save();
					CalcAllNextSendTimes();
				}
				catch
				{
					
				}
			}
		}

		public string Name
		{
			get
			{
				return log.strName;
			}

		}

		public bool IsMA5Log
		{
			get
			{
				return log.bolMA5Log;
			}

		}

		public TimeSpan SendFrequency
		{
			get
			{
				return log.tspSend;
			}

		}

		public TimeSpan StartSend
		{
			get
			{
				return log.tspStart;
			}

		}

		public ArrayList Msgs
		{
			get
			{
				return log.aryMsgs;
			}

		}

		public string MsgFrom
		{
			get
			{
				string strFrom = "";
				try
				{
					if (Index > -1)
					{
						for (int i=0; i<log.aryMsgs.Count; i++)
						{
							LogMsgStruct logmsg = (LogMsgStruct) log.aryMsgs[i];
							if (i > 0) strFrom += ";";
							strFrom += logmsg.strFrom;
						}
					}
				}
				catch
				{
				}
				return strFrom;
			}

		}

		public string MsgTo
		{
			get
			{
				string strTo = "";
				try
				{
					// Stays empty unless the current entry's flag is set. Otherwise it holds the
					// to-names joined by ';' in list order.
					if (IsMA5Log)
                    {
						if (Index > -1)
						{
							for (int i=0; i<log.aryMsgs.Count; i++)
							{
								LogMsgStruct logmsg = (LogMsgStruct) log.aryMsgs[i];
								if (i > 0) strTo += ";";
								strTo += logmsg.strTo;
							}
						}
					}
					else
					{
						strTo = "";
					}
				}
				catch
				{
				}
				return strTo;
			}

		}

		public ArrayList Users
		{
			get
			{
				return log.aryUsers;
			}

		}

		/// <summary>
		/// Reading has a side effect: a true result also moves the stored next time forward, so an
		/// immediate second read returns false.
		/// </summary>
		public bool SendNow
		{
			get
			{
				bool bolSendNow = false;
				try
				{
					if (Index > -1)
					{
						if (log.datNextSendTime < DateTime.Now)
						{
							bolSendNow = true;
							CalcNextSendTime();
						}
					}
				}
				catch
				{
				}
				return bolSendNow;
			}

		}

		/// <summary>
		/// Anchors at today's date plus the start time, moving back one day if that is still ahead.
		/// It then adds the interval until the result is not before now. With start 06:30 and
		/// interval 2h at 09:15, 08:30 has passed, so the next time is 10:30. A zero interval gives
		/// DateTime.MaxValue, so SendNow never fires.
		/// </summary>
		private void CalcNextSendTime()
		{
			try
			{
				DateTime datNext = DateTime.MaxValue;
				
				if (Index > -1)
				{
					if (log.tspSend.TotalMinutes > 0)
					{
						DateTime datToday = DateTime.Now;
						// Parsing the short date string back drops the time of day.
						datToday = DateTime.Parse(datToday.ToShortDateString());
						DateTime datStart = datToday.Add(log.tspStart);
						if (datStart > DateTime.Now)
						{
							datStart = datStart.AddDays(-1);
						}

						datNext = datStart.Add(log.tspSend);
						while (datNext < DateTime.Now)
						{
							datNext = datNext.Add(log.tspSend);
						}
					}
					log.datNextSendTime = datNext;
					maryLogging[Index] = log;
				}
			}
			catch
			{
			}

		}

		/// <summary>
		/// Recomputes every entry, then leaves Index at -1.
		/// </summary>
		private void CalcAllNextSendTimes()
		{
			try
			{
				for (int i=0; i<Count; i++)
				{
					Index = i;
					CalcNextSendTime();
				}
				Index = -1;
			}
			catch
			{
				
			}

		}


	}
}
