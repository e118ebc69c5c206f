/*
 * Keeps a list of named shifts, each with a start time and seven day-on flags. The list is loaded
 * from Shifts.set in the setup folder at construction and written back by Save or by assigning
 * Shifts. Shifts carry no end time: each runs until the next entry's start in list order, with the
 * last wrapping to the first, so list order drives StopTime and GetIndexForNow. A current
 * selection, set through Index or GetIndexForNow, backs Name, StartTime and the text properties.
 * It is -1 with a blank shift after loading or after assigning Shifts.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace MA5Client
{
  public class cShifts
  {
    private String mstrSetupFile = "";

    public ArrayList maryShifts = new ArrayList();

    private int mintIndex = -1;
    private ShiftStruct shift = new ShiftStruct();

    /// <summary>
    /// Load runs after the selection reset and ends by resetting it again, so a new instance starts
    /// with Index -1.
    /// </summary>
    public cShifts(String strSetupFolder)
    {
      shift = GetNewShift();

      // private
      mstrSetupFile = strSetupFolder + @"\Shifts.set";

      // init class
      Shift_SetNone();
      Shifts_Load();
    }
    #region Setup Subs
    private void Shift_SetNone()
    {
      mintIndex = -1;
      shift = GetNewShift();
    }
    public ShiftStruct GetNewShift()
    {
      ShiftStruct ret;

      ret = new ShiftStruct();
      ret.strName = "";
      ret.tspStart = new TimeSpan(0, 0, 0);
      ret.bolDays = new bool[7];
      for (int i = 0; i < 7; i++)
      {
        ret.bolDays[i] = true; // setup default value
      }

      return ret;
    }
    /// <summary>
    /// Reads one shift per line as name;HH:mm;third field;day flags, and the third field is never
    /// read. For example, "Night;22:00;;0111110" gives Sunday and Saturday off and Monday to Friday
    /// on. Blank lines and lines with fewer than three fields are skipped, and a read error keeps
    /// the shifts read so far.
    /// </summary>
    private void Shifts_Load()
    {
      String strLine = "";
      String[] str;
      ShiftStruct record = GetNewShift();

      maryShifts.Clear();

      try
      {
        if (System.IO.File.Exists(mstrSetupFile))
        {
          //declare and open file
          using (System.IO.StreamReader file = new System.IO.StreamReader(mstrSetupFile))
          {
            while (file.Peek() >= 0)
            {
              strLine = file.ReadLine().Trim();
              if (strLine != "")
              {
                str = strLine.Split(";".ToCharArray());
                if (str.Length >= 3)
                {
                  record = GetNewShift();
                  record.strName = str[0];
                  record.tspStart = GetTime(str[1]);

                  if (str.Length > 3)
                  {
                    for (int i = 0; i < 7; i++)
                    {
                      // Missing day digits default to on, and any character other than '1' means
                      // off.
                      if (str[3].Length > i)
                      {
                        record.bolDays[i] = (str[3][i] == '1' ? true : false);
                      }
                      else
                      {
                        record.bolDays[i] = true;
                      }
                    }
                  }
                  else
                  {
                    for (int i = 0; i < shift.bolDays.Length; i++)
                    {
                      record.bolDays[i] = true; // a complete set
                    }
                  }

                  maryShifts.Add(record);
                }
              }
            } // while
          }
        }
      }
      catch { }

      Shift_SetNone();
    }

    public void Save()
    {
      try
      {
        String ret = "";
        ShiftStruct record;

        using (System.IO.StreamWriter file = new System.IO.StreamWriter(mstrSetupFile, false))
        {
          for (int i = 0; i < maryShifts.Count; i++)
          {
            record = (ShiftStruct)maryShifts[i];

            // Writes the same layout Load reads, leaving the third field empty and appending one 0
            // or 1 digit per day.
            ret = record.strName.Replace(";", ",") + ";" +
                  CTimeSpan(record.tspStart) + ";" +
                  ";";


            for (int j = 0; j < 7; j++)
            {
              ret += Convert.ToInt32(record.bolDays[j]);
            }
            file.WriteLine(ret);
          } // for

          // This trailing blank line trims to empty on load and is skipped.
          file.WriteLine(" ");
        }

      }
      catch { }

    }
    #endregion

    #region Private maryShifts Function

    /// <summary>
    /// Only hours and minutes are kept, so seconds and any whole days are lost.
    /// </summary>
    private String CTimeSpan(TimeSpan ts)
    {
      String ret = ts.Hours.ToString("00") + ":" + ts.Minutes.ToString("00");
      return ret;
    }

    #endregion

    #region Public Properties

    public int Count
    {
      get
      {
        return maryShifts.Count;
      }
    }
    /// <summary>
    /// Text that IsDate rejects yields 00:00. Otherwise the parsed time is cut to hours and
    /// minutes, so "06:15:40" gives 06:15.
    /// </summary>
    public TimeSpan GetTime(String strTime)
    {
      DateTime dtime = DateTime.Parse("00:00");

      if (Microsoft.VisualBasic.Information.IsDate(strTime))
      {
        dtime = DateTime.Parse(strTime);
        dtime = DateTime.Parse(dtime.ToString("HH:mm"));
      }
      TimeSpan ts = new TimeSpan(dtime.Hour, dtime.Minute, 0);
      return ts;
    }
    public int Index
    {
      get
      {
        return mintIndex;
      }
      set
      {
        // An out-of-range value, including -1, clears the selection instead of throwing.
        if (value > -1 && value < maryShifts.Count)
        {
          mintIndex = value;
          shift = (ShiftStruct)maryShifts[value];
        }
        else
        {
          Shift_SetNone();
        }
      }
    }
    /// <summary>
    /// Each shift runs from its start to the next shift's start and counts only if today's day flag
    /// is set. Example with Day at 06:00 and Night at 18:00, checked at 02:00: Day spans 06:00 to
    /// 18:00 and misses, while Night spans 18:00 to 06:00, crosses midnight and matches. A single
    /// shift is chosen whatever the time and flags, and an empty list gives -1.
    /// </summary>
    public int GetIndexForNow()
    {
      TimeSpan tsNow;
      ShiftStruct rec;
      bool contains = false;
      TimeSpan tsStart, tsStop;
      int ret;

      tsNow = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, 0);

      contains = false;

      if (Count > 1)
      {
        for (int i = 0; i < maryShifts.Count; i++)
        {
          if (i == maryShifts.Count - 1)
          {
            rec = (ShiftStruct)maryShifts[0];
          }
          else
          {
            rec = (ShiftStruct)maryShifts[i + 1];
          }
          tsStop = new TimeSpan(rec.tspStart.Hours, rec.tspStart.Minutes, 0);
          rec = (ShiftStruct)maryShifts[i];
          tsStart = new TimeSpan(rec.tspStart.Hours, rec.tspStart.Minutes, 0);
          // Equal start and stop means the shift covers the whole day.
          if (tsStart == tsStop)
          {
            contains = rec.bolDays[(int)DateTime.Now.DayOfWeek];
          }
          else if (tsStart > tsStop && (tsNow >= tsStart || tsNow < tsStop))
          {
            contains = rec.bolDays[(int)DateTime.Now.DayOfWeek]; // if delimates midnight then is ok
          }
          else if (tsStart < tsStop && tsNow >= tsStart && tsNow < tsStop)
          {
            contains = rec.bolDays[(int)DateTime.Now.DayOfWeek];
          }

          if (contains == true)
          {
            shift = rec;
            mintIndex = i;
            // Setting i to Count ends the loop at the first match.
            i = maryShifts.Count; // exit
          }
        } // for
      }
      else if (Count == 1)
      {
        contains = true; // if only one then keep it
        mintIndex = 0;
        shift = (ShiftStruct)maryShifts[0];
      }

      if (contains == false)
      {
        Shift_SetNone();
      }

      ret = mintIndex;


      return ret; // -1 if the time not found
    }

    public String Name
    {
      get
      {
        return shift.strName;
      }
    }
    public TimeSpan StartTime
    {
      get
      {
        return shift.tspStart;
      }
    }
    public String StartTimeText
    {
      get
      {
        String ret = shift.tspStart.Hours.ToString("00") + ":" + shift.tspStart.Minutes.ToString("00");
        return ret;
      }
    }
    public TimeSpan StopTime
    {
      get
      {
        TimeSpan tsStop;

        tsStop = new TimeSpan();
        // With no selection the stop is 00:00, and a lone shift stops at its own start.
        if (Count == 0 || Index == -1)
        {
        }
        else if (Count == 1)
        {
          tsStop = shift.tspStart;
        }
        else
        {
          // Example: with starts at 06:00, 14:00 and 22:00 and Index 2, id wraps to 0, so StopTime
          // is 06:00 and TimeText reads "22:00 to 06:00".
          int id = Index + 1;

          if (id >= Count)
          {
            id = 0;
          }
          ShiftStruct rec = (ShiftStruct)maryShifts[id];

          tsStop = rec.tspStart;
        }

        return tsStop;
      }
    }
    public String StopTimeText
    {
      get
      {
        TimeSpan tsStop = StopTime;
        String ret = tsStop.Hours.ToString("00") + ":" + tsStop.Minutes.ToString("00");
        return ret;
      }
    }
    public String TimeText
    {
      get
      {
        return StartTimeText + " to " + StopTimeText;
      }
    }
    /// <summary>
    /// The getter hands out the live list, so edits to it reach disk only when Save runs. The
    /// setter clears the selection and saves at once.
    /// </summary>
    public ArrayList Shifts
    {
      get
      {
        return maryShifts;
      }
      set
      {
        Shift_SetNone();

        // A copy is taken first: the value may be this very list.
        value = new ArrayList(value);
        maryShifts.Clear();
        for (int i = 0; i < value.Count; i++)
        {
          ShiftStruct rec = (ShiftStruct)value[i];
          maryShifts.Add(rec);
        }

        Save();
      }
    }

    #endregion

  } // class
} // namespace
