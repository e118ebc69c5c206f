/*
 * Keeps the list of clients in a semicolon-separated settings file, "Clients.set", inside the
 * setup folder, where each line is a client ID, an enabled flag and a data folder. When the file
 * is missing, Load writes a default line built from win.ini. Lookups and the accessors work
 * through one selected copy: setting Index copies that list entry into the working struct, and
 * ClientID, Enabled and Folder read from that copy. The connection-state setters write the copy
 * back into the list, and Save walks the list through Index and leaves nothing selected.
 */
using System;
using System.IO;
using System.Net;
using System.Collections;
using System.Windows.Forms;
using IniFiles;

namespace ClientFolders
{
	public class cClients
	{
		public struct ClientStruct
		{
			public string	strClientID;
			public bool		bolEnabled;
			public string	strFolder;
			public DateTime datLastConnected;
			public bool		bolLastConnected;
		}

		/// <summary>
		/// -1 means no client is selected. Every accessor then reads the working copy.
		/// </summary>
		private int				mintIndex = -1;
		private string			mstrFile = "";
		/// <summary>
		/// This is a copy of the selected list entry. ClientStruct is a struct, so edits here reach
		/// the list only when written back.
		/// </summary>
		private ClientStruct	client = new ClientStruct();	
		private ArrayList		maryClients = new ArrayList();

		public cClients(string strSetupFolder)
		{
			mstrFile = strSetupFolder + "\\Clients.set";
			client.strClientID = "";
			client.strFolder = "";
			Load();
		}

		public void Load()
		{
			try
			{
				// The default line is "hostname;1;<directory>\MA5ClientData". It is written only
				// when win.ini gives an existing directory, so otherwise the list loads empty.
				if(!File.Exists(mstrFile))
				{
					// By Default, the MachineName will be the ClientID and the system will be active
					// and the folder will be MA5ClientData inside the directory set in win.ini

					INI objINI = new INI();

					objINI.FileName = "win.ini";
					objINI.AppName = "mscanv5";
					objINI.KeyName = "directory";

					string strFolder = objINI.Value;

					if(strFolder != "")
					{
						if(Directory.Exists(strFolder))
						{
							strFolder += "\\MA5ClientData";

							if(!Directory.Exists(strFolder))
								Directory.CreateDirectory(strFolder);

							using(StreamWriter objWriter = new StreamWriter(mstrFile, false))
							{
								objWriter.WriteLine(Dns.GetHostName() + ";1;" + strFolder);
							}
						}
					}
				}

				maryClients.Clear();

				if(File.Exists(mstrFile))
				{
					using(StreamReader objStreamReader = new StreamReader(mstrFile))
					{
						while(objStreamReader.Peek() >= 0)
						{
							string [] strClient = objStreamReader.ReadLine().Split(';');

							// A line that does not split into exactly three fields is skipped.
							if(strClient.Length == 3)
							{
								ClientStruct cs = new ClientStruct();

								cs.strClientID = strClient[0];
								cs.bolEnabled = strClient[1] == "1";
								cs.strFolder = strClient[2];
								// The connection state is not stored in the file, so each load
								// resets it to now and true.
								cs.datLastConnected = System.DateTime.Now;
								cs.bolLastConnected = true;

								maryClients.Add(cs);
							}
						}
					}
				}
				
				Index = -1;
			}
			catch
			{
			}
		}

		public void Save()
		{
			try
			{
				using(StreamWriter objWriter = new StreamWriter(mstrFile, false))
				{
					for (int i = 0; i < Count; i++)
					{
						Index = i;

						// Convert.ToInt32 of a bool gives 1 or 0, which matches Load's check for
						// "1". The connection fields are not written.
						objWriter.WriteLine(ClientID
							+ ";" + Math.Abs(Convert.ToInt32(Enabled))
							+ ";" + Folder);
					}
				}
				
				Index = -1;
			}
			catch
			{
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
				if (value > -1 && value < maryClients.Count)
				{
					mintIndex = value;

					try
					{
						client = (ClientStruct) (maryClients[mintIndex]);
					}
					catch
					{
					}
				}
				else
				{
					// Clearing the selection blanks the ID and folder, but the enabled flag and
					// connection fields keep their last values.
					mintIndex = -1;
					client.strFolder = "";
					client.strClientID = "";
				}
			}
		}

		public DateTime LastTimeConnected
		{
			get
			{
				return client.datLastConnected;
			}
			set
			{
				if(mintIndex > -1)
				{
					client.datLastConnected = value;
					// The struct copy has to be stored back, or the change is lost on the next
					// Index change.
					maryClients[mintIndex] = client;
				}
			}
		}

		public bool LastConnected
		{
			get
			{
				return client.bolLastConnected;
			}
			set
			{
				if(mintIndex > -1)
				{
					client.bolLastConnected = value;
					maryClients[mintIndex] = client;
				}
			}
		}

        public void IndexByGsmMsg(string strGsmMsg)
		{
			bool bolFound = false;

			for (int i = 0; i < Count; i++)
			{
				Index = i;

				// This is a case-insensitive search for the ID in parentheses. For example, the
				// message "Alarm (PC7) door" selects the client "pc7". Setting i to Count ends the
				// loop with Index still on the match.
				if(strGsmMsg.ToLower().IndexOf("(" + ClientID.ToLower() + ")") > -1)
				{
					bolFound = true;
					i = Count;
				}
			}
			
			if (!bolFound)
				Index = -1;
		}

		public void IndexByClientID(string strClientID)
		{
			bool bolFound = false;

			for (int i = 0; i < Count; i++)
			{
				Index = i;

				if(ClientID.ToLower() == strClientID.ToLower())
				{
					bolFound = true;
					i = Count;
				}
			}
			
			if (!bolFound)
				Index = -1;
		}

		public int Count
		{
			get
			{
				return maryClients.Count;
			}
		}

		public string ClientID
		{
			get
			{
				return client.strClientID;
			}
		}

		public bool Enabled
		{
			get
			{
				return client.bolEnabled;
			}
		}

		public string Folder
		{
			get
			{
				return client.strFolder;
			}
		}

		public ArrayList ClientsArray
		{
			set
			{
				// The new list is written to disk at once.
				maryClients = value;
				Save();
			}
			get
			{
				return maryClients;
			}
		}
	}
}
