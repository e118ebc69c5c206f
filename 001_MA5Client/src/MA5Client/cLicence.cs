/*
 * Decides whether the client runs under a full licence or a time-limited agent mode. Construction
 * sets an agent deadline four hours from now and then calls Update. Update reads module names from
 * cSentinel only for the Microscan brand, and raises the mode to MA5 or MA5Lite when a matching
 * module is listed. Status, IsOK and the flag properties all read this shared mode and deadline.
 */
using System;

using System.Timers;


namespace MA5Client
{
    public class cLicence
    {
        /// <summary>
        /// Agent-mode deadline, set once at construction; Update does not move it.
        /// </summary>
        System.DateTime mdatAgent;
        private cScadaData.ScadaBrandEnum MyScada;
        /// <summary>
        /// Starts as Agent. Update only ever sets MA5 or MA5Lite, so a later call that finds
        /// neither keeps the mode set before.
        /// </summary>
        private LicenceModeEnum LicenceMode = LicenceModeEnum.Agent;
        private AppTools.App app = new AppTools.App();

        public enum LicenceModeEnum
        {
            MA5 = 0,
            MA5Lite = 1,
            Agent = 2
        }

        public cLicence(cScadaData.ScadaBrandEnum scada)
        {
            try
            {
                MyScada = scada;
                mdatAgent = System.DateTime.Now.AddHours(4);
                Update();
            }
            catch
            {
            }
        }

        public void Update()
        {
            try
            {
                if (MyScada == cScadaData.ScadaBrandEnum.Microscan)
                {
                    MA5Client.cSentinel SentLicence = new MA5Client.cSentinel(MyScada);
                    // Wrapping the list in commas makes each check match whole names only:
                    // "X,MA5Lite" becomes ",X,MA5Lite,", which contains ",MA5Lite," but not
                    // ",MA5,".
                    string strModuleList = "," + SentLicence.LicenceModules() + ",";
                    app.Log("Licence.Update","Licence string = " + strModuleList);

                    // MA5 is tested first, so a list holding both modules gives MA5.
                    if (strModuleList.IndexOf(",MA5,") >= 0)
                    {
                        LicenceMode = LicenceModeEnum.MA5;
                        app.Log("Licence.Update", "MA5 Licence found.");
                    }
                    else if (strModuleList.IndexOf(",MA5Lite,") >= 0)
                    {
                        LicenceMode = LicenceModeEnum.MA5Lite;
                        app.Log("Licence.Update", "MA5Lite Licence found.");
                    }

                }
                else
                {
                    app.Log("Licence.Update", "Licence not found!");
                }
            }
            catch (Exception ex)
            {
                app.Log("Licence.Update", "Error = " + ex.Message);
            }

        }

        public string Status()
        {
            string strTemp = "";

            try
            {
                if (LicenceMode == LicenceModeEnum.MA5Lite)
                {
                    strTemp = "Full Licence via MA5 Lite";
                }
                else if (LicenceMode == LicenceModeEnum.MA5)
                {
                    strTemp = "Full Licence via MA5";
                }
                else if (LicenceMode == LicenceModeEnum.Agent)
                {
                    strTemp = "Agent Mode - " + GetTimeRemaining() + " to go.";
                }
                    

            }
            catch
            {
            }

            return strTemp;
        }

        private string GetTimeRemaining()
        {
            string strTemp = "";

            try
            {
              
                if (mdatAgent > System.DateTime.Now)
                {
                    // Only hours, minutes and seconds are shown, so any whole days are dropped;
                    // with 1 h 5 min 3 s left the result is "01:05:03".
                    System.TimeSpan Span = new TimeSpan(mdatAgent.Ticks - System.DateTime.Now.Ticks);
                    strTemp = Span.Hours.ToString("00") +":" + Span.Minutes.ToString("00") + ":" + Span.Seconds.ToString("00");
                }
                else
                {
                    strTemp = "Agent Mode Expired !";
                }

            }
            catch
            {
            }

            return strTemp;
        }


        public bool IsRegistered
        {
            get
            {
                return LicenceMode != LicenceModeEnum.Agent;
            }
        }

        public bool IsTrial
        {
            get
            {
                return LicenceMode == LicenceModeEnum.Agent;
            }
        }

        public bool IsOK
        {
            get
            {
                // A full licence never expires; agent mode holds only until the deadline.
                return IsRegistered || mdatAgent > System.DateTime.Now;
            }
        }

        public LicenceModeEnum Mode
        {
            get
            {
                return LicenceMode;
            }
        }

    }
}
