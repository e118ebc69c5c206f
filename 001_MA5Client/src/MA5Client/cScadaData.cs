/*
 * Turns text requests into reads and writes on the single Microscan instance this class owns, and
 * forwards alarm clearing and restarts to it. GetData and SetData share one parsing scheme: pipes
 * become semicolons, the text is upper-cased, it is split into segments, all spaces are stripped,
 * and each segment is split into a device reference and an instruction at the first dot. Each
 * segment selects a point by assigning _IO.Reference, then reads or writes properties of that
 * point. A brand other than Microscan makes every method do no device work. Each public method
 * catches and discards exceptions, so callers see only the partial result.
 */
using System;
using System.Collections.Generic;

namespace MA5Client
{
    /// <summary>
    /// MA5 Application Data handling
    /// </summary>
    public class cScadaData
    {
        #region " Declarations-Public "

        /// <summary>
        /// Only Microscan leads to any device access; None falls through to the non-Microscan
        /// branches.
        /// </summary>
        public enum ScadaBrandEnum
        {
            None = 0,
            Microscan
        };


        public enum ScadaDataEnum
        {
            None = 0,
            GetData,
            LogData,
            SetData
        };


        #endregion


        #region " Declarations-Private "

        private string mstrIniFile = "";
        /// <summary>
        /// Created with the object and shared by all methods. _IO.Reference is reassigned for each
        /// segment, so every _IO property access that follows refers to the point selected most
        /// recently.
        /// </summary>
        private csoMicroscan.Microscan microscan = new csoMicroscan.Microscan();

        #endregion


        #region " Methods-Public "

        /// <summary>
        /// Only stores the path; nothing is opened or read here.
        /// </summary>
        public cScadaData(string strIniFile)
        {
            mstrIniFile = strIniFile;
        }

        /// <summary>
        /// Request Device Insrument Data
        /// </summary>
        /// <param name="strMsg"></param>
        /// <param name="scadaBrand"></param>
        /// <param name="bolInfo"></param>
        /// <returns></returns>
        public System.Collections.ArrayList GetData(string strMsg, ScadaBrandEnum scadaBrand, bool bolInfo)
        {
            // Treats "|" as a separator equal to ";", so "T1|T2.AL1.SP" is split into the segments
            // "T1" and "T2.AL1.SP".
            strMsg = strMsg.Replace("|", ";");

            string strTemp;

            strTemp = strMsg.ToUpper();
            string[] strMsgs = strTemp.Split(';');
            string strDevice = "";
            string strInstruction = "";
            System.Collections.ArrayList strMsgReturn = new System.Collections.ArrayList();
            string strMsgString = "";
            string strAccessText = "";
            int intPos;

            try
            {
                if (scadaBrand == ScadaBrandEnum.Microscan)
                {
                    for (int intCnt = 0; intCnt <= strMsgs.Length - 1; intCnt++)
                    {
                        // Removing every space lets input such as "t1 . al1.sp" become "T1.AL1.SP"
                        // before the instruction is compared with the upper-case literals below.
                        strAccessText = strMsgs[intCnt].Trim().ToUpper().Replace(" ", "");
                        if (strAccessText.Length > 0)
                        {
                            // Any "=value" suffix is dropped, so a segment written for SetData,
                            // such as "T2=5", reads back point T2 instead of failing.
                            intPos = strAccessText.IndexOf("=");
                            if (intPos > -1)
                            {
                                strAccessText = strAccessText.Substring(0, intPos).Trim();
                            }
                        }

                        if (strAccessText.Length > 0)
                        {
                            strMsgString = "";

                            //parse message to determine device and instructions
                            strDevice = "";
                            strInstruction = "";
                            // Only the first dot separates device from instruction: "T1.AL1.SP"
                            // gives device "T1" and instruction "AL1.SP", and a segment with no
                            // dot reads the plain value.
                            if (strAccessText.IndexOf(".") > -1)
                            {
                                strDevice = strAccessText.Substring(0, strAccessText.IndexOf("."));
                                strInstruction = strAccessText.Remove(0, strAccessText.IndexOf(".") + 1);
                            }
                            else
                            {
                                strDevice = strAccessText;
                                strInstruction = "";
                            }

                            microscan._IO.Reference = strDevice;
                            // An Index of 0 after assigning Reference is treated as "no such
                            // point", which produces the "incorrect notation" line instead of a
                            // value.
                            if (microscan._IO.Index != 0)
                            {
                                strMsgString = strDevice;
                                if (bolInfo)
                                {
                                    strMsgString = strMsgString + ": " + microscan._IO.Name;
                                }

                                // With bolInfo true, "T2" yields "T2: <point name> Value = <value>
                                // <units>"; with bolInfo false it yields just "T2 Value =
                                // <value>".
                                if (strInstruction == "" || strInstruction == "VALUE")
                                {
                                    strMsgString = strMsgString + " Value = "
                                        + microscan._IO.Value.ToString();

                                    if (bolInfo)
                                        strMsgString += " " + microscan._IO.Units;
                                }
                                else if (strInstruction == "AL.ON")
                                {
                                    // The alarm-enable flag is converted to an integer and made
                                    // non-negative, so the text shows a number rather than
                                    // True/False.
                                    strMsgString = strMsgString + " AL.ON = "
                                        + Math.Abs(Convert.ToInt32(microscan._IO.AlarmEnabled)).ToString();
                                }
                                else if (strInstruction == "AL1.SP" || strInstruction == "AL1.SETPOINT")
                                {
                                    strMsgString = strMsgString + " AL1.SP = "
                                        + microscan._IO.Alarm1Setpoint.ToString();
                                    if (bolInfo)
                                        strMsgString += " " + microscan._IO.Units;
                                }
                                else if (strInstruction == "AL1.DELAY")
                                {
                                    strMsgString = strMsgString + " AL1.Delay = "
                                        + microscan._IO.Alarm1Delay.ToString();
                                    if (bolInfo)
                                        strMsgString += " secs";
                                }
                                else if (strInstruction == "AL2.SP" || strInstruction == "AL2.SETPOINT")
                                {
                                    strMsgString = strMsgString + " AL2.SP = "
                                        + microscan._IO.Alarm2Setpoint.ToString();
                                    if (bolInfo)
                                        strMsgString += " " + microscan._IO.Units;
                                }
                                else if (strInstruction == "AL2.DELAY")
                                {
                                    strMsgString = strMsgString + " AL2.Delay = "
                                        + microscan._IO.Alarm2Delay.ToString();
                                    if (bolInfo)
                                        strMsgString += " secs";
                                }
                                else
                                    strMsgString = strMsgString + ". Instruction '" + strInstruction + "' is NOT recognised.";

                                // Each non-empty segment adds exactly one line, whether it is a
                                // value or an error message.
                                strMsgReturn.Add(strMsgString);
                            }
                            else
                                strMsgReturn.Add(strAccessText + " is incorrect notation for Microscan");

                            
                        }
                        else
                            strMsgReturn.Add("");
                    }
                }
                else
                {
                    // For other brands the list holds this single line, however many segments were
                    // passed.
                    strMsgReturn.Add("Scada Data is NOT enabled!");
                }
            }
            catch
            {
            }

            // An exception in the loop ends it early, so the list can hold fewer lines than there
            // were segments.
            return strMsgReturn;
        }

        /// <summary>
        /// Write Data to Device Instrument
        /// </summary>
        /// <param name="strMsg"></param>
        /// <param name="strUser"></param>
        /// <param name="scadaBrand"></param>
        public void SetData(string strMsg, string strUser, ScadaBrandEnum scadaBrand)
        {
            try
            {
                string strMsgTemp;

                // The prefixed name is the one written to every audit log entry below.
                strUser = "MA5." + strUser;
                strMsg = strMsg.Replace("|", ";");

                strMsgTemp = strMsg.ToUpper();
                string[] strMsgs = strMsgTemp.Split(';');
                string strAccessText = "";
                string strValue = "";
                string strInstruction = "";
                // These defaults are overwritten from the selected point before any log call, so
                // they never appear in a log entry.
                string strAudit = "Audit";
                string strDeviceRef = "Ref";
                string strDeviceName = "IO Name";
                string strDeviceUnits = "IO Units";

                if (scadaBrand == ScadaBrandEnum.Microscan)
                {
                    for (int intCnt = 0; intCnt <= strMsgs.Length - 1; intCnt++)
                    {
                        strInstruction = "";
                        strAccessText = "";
                        strValue = "";

                        strMsgTemp = strMsgs[intCnt].Trim().ToUpper().Replace(" ", "");

                        // A segment with no "=" leaves strValue empty and is skipped by the check
                        // below; SetData never reads anything back.
                        if (strMsgTemp.IndexOf("=") > -1)
                        {
                            strAccessText = strMsgTemp.Substring(0, strMsgTemp.IndexOf("="));
                            strValue = strMsgTemp.Remove(0, strMsgTemp.IndexOf("=") + 1);

                            strMsgTemp = strAccessText;

                            // Example: "T1.AL1.SP=12.5" gives reference "T1", instruction "AL1.SP"
                            // and value "12.5"; "T1=12.5" has no dot, so the instruction stays
                            // empty and the point's main value is written.
                            if (strMsgTemp.IndexOf(".") > -1)
                            {
                                strAccessText = strMsgTemp.Substring(0, strMsgTemp.IndexOf("."));
                                strInstruction = strMsgTemp.Remove(0, strMsgTemp.IndexOf(".") + 1);
                            }
                        }

                        if (strValue != "" && strAccessText != "")
                        {
                            microscan._IO.Reference = strAccessText;
                            // Unknown references are skipped silently, with no log entry and no
                            // message.
                            if (microscan._IO.Index != 0)
                            {
                                strDeviceRef = microscan._IO.Reference;
                                strDeviceName = microscan._IO.Name;
                                strDeviceUnits = microscan._IO.Units;

                                if (strInstruction == "" || strInstruction == "VALUE")
                                {
                                    // Conversion.Val reads the leading numeric part of the text,
                                    // so "12.5DEGC" writes 12.5 and text that does not start with
                                    // a number writes 0; the log still records the raw text.
                                    microscan._IO.Value = Convert.ToSingle(Microsoft.VisualBasic.Conversion.Val(strValue));
                                    // The write comes before the log call, so if the write throws,
                                    // that segment is not logged and the remaining segments are
                                    // abandoned by the outer catch.
                                    microscan.SaveToLog(strAudit, strUser, strDeviceRef, "MA5 Remote Set Value", strValue + " " + strDeviceUnits, strDeviceName);
                                }
                                else if (strInstruction == "AL.ON")
                                {
                                    // Only the exact texts "0" and "1" change the flag; any other
                                    // value writes nothing and logs nothing.
                                    if (strValue == "0")
                                    {
                                        microscan._IO.AlarmEnabled = false;
                                        microscan.SaveToLog(strAudit, strUser, strDeviceRef, "MA5 Remote Set Alarm Enable", "OFF", strDeviceName);
                                    }
                                    else if (strValue == "1")
                                    {
                                        microscan._IO.AlarmEnabled = true;
                                        microscan.SaveToLog(strAudit, strUser, strDeviceRef, "MA5 Remote Set Alarm Enable", "ON", strDeviceName);
                                    }

                                }
                                else if (strInstruction == "AL1.SP")
                                { 
                                    // Unlike GetData, only the short form "AL1.SP" is accepted
                                    // here; "AL1.SETPOINT" and other unmatched instructions are
                                    // ignored without a log entry.
                                    microscan._IO.Alarm1Setpoint = Convert.ToSingle(Microsoft.VisualBasic.Conversion.Val(strValue));
                                    microscan.SaveToLog(strAudit, strUser, strDeviceRef, "MA5 Remote Set Alarm 1 Setpoint", strValue + " " + strDeviceUnits, strDeviceName);
                                }
                                else if (strInstruction == "AL2.SP")
                                {
                                    microscan._IO.Alarm2Setpoint = Convert.ToSingle(Microsoft.VisualBasic.Conversion.Val(strValue));
                                    microscan.SaveToLog(strAudit, strUser, strDeviceRef, "MA5 Remote Set Alarm 2 Setpoint", strValue + " " + strDeviceUnits, strDeviceName);
                                }
                                else if (strInstruction == "AL1.DELAY")
                                {
                                    microscan._IO.Alarm1Delay = Convert.ToSingle(Microsoft.VisualBasic.Conversion.Val(strValue));
                                    microscan.SaveToLog(strAudit, strUser, strDeviceRef, "MA5 Remote Set Alarm 1 Delay", strValue + " secs", strDeviceName);
                                }
                                else if (strInstruction == "AL2.DELAY")
                                {
                                    microscan._IO.Alarm2Delay = Convert.ToSingle(Microsoft.VisualBasic.Conversion.Val(strValue));
                                    microscan.SaveToLog(strAudit, strUser, strDeviceRef, "MA5 Remote Set Alarm 2 Delay", strValue + " secs", strDeviceName);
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

        /// <summary>
        /// Acknowledge Clear Alarm
        /// </summary>
        /// <param name="strAlarmMsgSource"></param>
        /// <param name="strUser"></param>
        /// <param name="scadaBrand"></param>
        /// <returns></returns>
        public bool Clear_Alarm(string strAlarmMsgSource, string strUser, ScadaBrandEnum scadaBrand)
        {
            // Stays false for non-Microscan brands and when the call throws; otherwise it carries
            // whatever _IO.Clear_Alarm returns.
            bool bol = false;

            try
            {
                if (scadaBrand == ScadaBrandEnum.Microscan)
                {
                    bol = microscan._IO.Clear_Alarm(strAlarmMsgSource, strUser);
                }
            }
            catch
            {
            }

            return bol;
        }

        /// <summary>
        /// Re-connect to Data Source
        /// </summary>
        /// <param name="scadaBrand"></param>
        public void ReStart(ScadaBrandEnum scadaBrand)
        {
            try
            {
                if (scadaBrand == ScadaBrandEnum.Microscan)
                {
                    // Called only for Microscan; any exception from the restart is discarded, so
                    // the caller gets no sign of failure.
                    microscan.MicroscanReStart();
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
