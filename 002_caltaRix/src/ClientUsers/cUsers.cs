/*
 * Loads users from a folder of "*.txt" files, one file per client. The file name without its
 * extension is the client ID, and each line is "name;address". The lookup methods and the Name,
 * Address and ClientID accessors share one selected copy, which is set through Index. Save
 * rebuilds the folder from the in-memory list.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;

namespace ClientUsers
{
	public class cUsers
	{
		public struct UserStruct
		{
			public string	strClientID;
			public string	strName;
			public string	strAddress;
		}

		private int				mintIndex = -1;
		private string			mstrFolder = "";
		private UserStruct		user = new UserStruct();	
		private ArrayList		maryUsers = new ArrayList();

		public cUsers(string strFolder)
		{
			mstrFolder = strFolder;
			Load();
		}

		public void Load()
		{
			try
			{
				maryUsers.Clear();

				if(Directory.Exists(mstrFolder))
				{
					DirectoryInfo	objDirectory = new DirectoryInfo(mstrFolder);
					FileInfo[]		objFiles = objDirectory.GetFiles("*.txt");
					string			strClientID = "";

					foreach(FileInfo objFile in objFiles)
					{
						// This removes the last four characters, ".txt". For example, "PC7.txt"
						// gives the client ID "PC7".
						strClientID = objFile.Name.Remove(objFile.Name.Length - 4, 4);

						using(StreamReader objReader = new StreamReader(objFile.FullName))
						{
							while(objReader.Peek() >= 0)
							{
								string [] strUser = objReader.ReadLine().Split(';');

								// A line that does not split into exactly two fields is skipped.
								if(strUser.Length == 2)
								{
									UserStruct user = new UserStruct();
							
									user.strClientID = strClientID;
									user.strName = strUser[0];
									user.strAddress = strUser[1];

									maryUsers.Add(user);
								}
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		public void Save()
		{
			try
			{
			    if(Directory.Exists(mstrFolder))
				{
					DirectoryInfo	objDirectory = new DirectoryInfo(mstrFolder);
					FileInfo[]		objFiles = objDirectory.GetFiles("*.txt");
					
					// Folder holds one file per client...

					foreach(FileInfo objFile in objFiles)
					{
						// Every old file is removed first, so a client whose users are gone loses
						// its file. The append mode below then gathers each client's users into
						// one file, in list order.
						objFile.Delete();
					}

					for (int i = 0; i < Count; i++)
					{
						// Save leaves Index on the last user.
						Index = i;

						using(StreamWriter objWriter = new StreamWriter(mstrFolder + "\\" + ClientID + ".txt", true))
						{
							objWriter.WriteLine(Name + ";" + Address);
						}
					}
				}
			}
			catch
			{
				// A failed write reaches the caller, which logs it; the users stay in memory.
				throw;
			}
		}

		public int Count
		{
			get
			{
				return maryUsers.Count;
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
				if (value > -1 && value < maryUsers.Count)
				{
					mintIndex = value;

					try
					{
						user = (UserStruct) (maryUsers[value]);
					}
					catch
					{
					}
				}
				else
				{
					// An out-of-range value clears the selection and blanks all three fields.
					mintIndex = -1;
					user.strAddress = "";
					user.strName = "";
					user.strClientID = "";
				}
			}
		}

		public void IndexByClientandAddress(string strClientID, string strAddress)
		{
			bool bolFound = false;

			for (int i = 0; i < Count; i++)
			{
				Index = i;

				if(ClientID.ToLower() == strClientID.ToLower() && Address.ToLower() == strAddress.ToLower())
				{
					bolFound = true;
					i = Count;
				}
			}
			
			if (!bolFound)
				Index = -1;
		}

		public void IndexByClientandMsg(string strClientID, string strMsg)
		{
			bool bolFound = false;

			for (int i = 0; i < Count; i++)
			{
				Index = i;

				// The client ID must match exactly, ignoring case, and the user's name must appear
				// in parentheses in the message. For example, the name "desk" matches "... (DESK)
				// ...".
				if (ClientID.ToLower() == strClientID.ToLower() && strMsg.ToLower().IndexOf("(" + Name.ToLower() + ")") > -1)
				{
					bolFound = true;
					i = Count;
				}
			}
			
			if (!bolFound)
				Index = -1;
		}

		public void IndexByClientandName(string strClientID, string strName)
		{
			bool bolFound = false;
			int from = strName.IndexOf(":");

			// Only the text after the first colon is compared. For "GSM:desk", from is 3, so
			// Substring(4, 8 - 3 - 1) gives "desk".
			if(from > -1)
			{
				strName = strName.Substring(from +1, strName.Length - from - 1);
			}

			for (int i = 0; i < Count; i++)
			{
				Index = i;

				if(ClientID.ToLower() == strClientID.ToLower() && Name.ToLower() == strName.ToLower())
				{
					bolFound = true;
					i = Count;
				}
			}
			
			if (!bolFound)
				Index = -1;
		}

		public string Name
		{
			get
			{
				return user.strName;
			}
		}

		public string Address
		{
			get
			{
				return user.strAddress;
			}
		}

		public string ClientID
		{
			get
			{
				return user.strClientID;
			}
		}

		public ArrayList UsersArray
		{
			set
			{
				// The list is persisted at once, and Save's exceptions reach the caller of this
				// setter.
				maryUsers = value;
				Save();
			}
			get
			{
				return maryUsers;
			}
		}
	}
}
