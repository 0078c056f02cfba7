/*
 * Converts a human-readable schedule summary into a compact tagged string. The single method
 * strips an optional SUMMARY wrapper, then pulls a run time, a start date, and either weekly days
 * or monthly days and months out of the text by searching for fixed phrases and cutting substrings
 * between them. Each part is normalized to numbers and joined as #Name#value#/Name# pairs
 * separated by spaces.
 */
using System;

namespace XMLManager
{

    public static class ProfileScheduleFormat
    {
        /// <summary>
        /// A null input throws, and text missing the phrases a branch cuts between can throw from
        /// Substring or Remove; no error is caught here.
        /// </summary>
        public static string FormatScheduleStringBeforeDBInsertion(string IPString)
        {
            // Only text from the SUMMARY tag onward is kept, and both tags are removed; without
            // the tag the whole input is parsed.
            int index = IPString.IndexOf("<SUMMARY>");
            if (index >= 0 && index < IPString.Length)
            {
                IPString = IPString.Substring(index);
                IPString = IPString.Replace("<SUMMARY>","");
                IPString = IPString.Replace("</SUMMARY>", ""); 
            }

            System.String ScheduleType = "";
            System.String ScheduleDay = "";
            System.String ScheduleTime = "";
            System.String StartAfter = "";
            System.String ScheduleMonth = "";

            string Resultschedule = "";    
        if (IPString.Contains("Run at"))
            {
                // Skips the seven characters of "Run at " and ends one character before the first
                // "on" anywhere in the string, so for "Run at 9:30:00 PM on every ..."
                // ScheduleTemp is "9:30:00 PM".
                int start = IPString.IndexOf("Run at") + 7;//"Run at" header
                int end = IPString.IndexOf("on") - 1; //using previous space
                String ScheduleTemp = IPString.Substring(start, end - start);
                String Half = ScheduleTemp.Substring(ScheduleTemp.IndexOf(" ") + 1);
                String FullTime = ScheduleTemp.Substring(0, ScheduleTemp.IndexOf(" "));
                string Hour = "";
                string Minute = "";
                string Second = "";
                string[] lf = {":"};
                // A time without exactly three colon-separated parts leaves Hour empty, and
                // Convert.ToInt32 then throws FormatException.
                string[] ms = FullTime.Split(lf, System.StringSplitOptions.RemoveEmptyEntries);
                if (ms.Length == 3)
                {
                    Hour = ms[0];
                    Minute = ms[1];
                    Second = ms[2];
                }

                // Converts to 24-hour form: 9 PM becomes 21, 12 PM stays 12 and 12 AM becomes 0;
                // the hour is not zero-padded, so 9 AM gives "9:30:00".
                int NumberHour = System.Convert.ToInt32(Hour);
                if (Half == "PM" && NumberHour != 12)
                    NumberHour = NumberHour + 12;
                if (Half == "AM" && NumberHour == 12)
                    NumberHour = 0;

                ScheduleTime = NumberHour + ":" + Minute + ":" + Second;
            }
        System.String StartDay = "";
            System.String StartMonth = "";
            System.String StartYear = "";
            if (IPString.Contains("Schedule start from"))
            {
                // Twenty characters covers the phrase and its trailing space; the date runs to the
                // next period and is read as month/day/year.
                string Temp = IPString.Substring(IPString.IndexOf("Schedule start from") + 20);
                Temp = Temp.Remove(Temp.IndexOf('.'));
                string[] lf = {"/"};
                string[] ms = Temp.Split(lf, System.StringSplitOptions.RemoveEmptyEntries);
                if (ms.Length == 3)
                {
                    StartMonth = ms[0];
                    StartDay = ms[1];
                    StartYear = ms[2];
                }
            }

            // Reordered to year-month-day; when no start date is found this is just "--".
            StartAfter = StartYear + "-" + StartMonth + "-" + StartDay;

            // Any occurrence of "week" selects the weekly format; every other summary is treated
            // as monthly.
            if (IPString.Contains("week"))
            {
                ScheduleType = "Weekly";
                // Days lie between "on every " and the space before "of every week"; for "Monday,
                // Friday" ScheduleDay becomes "1,5,", with Sunday as 0 and unrecognized names
                // dropped.
                int start = IPString.IndexOf("on every") + 9;
                int end = IPString.IndexOf("of every week") - 1;
                String Temp = IPString.Substring(start, end - start);
                string[] lf = {","};
                string[] wl = Temp.Split(lf, System.StringSplitOptions.RemoveEmptyEntries);
                foreach (string LT in wl)
                {
                    string LTrim = LT.Trim();
                    if (LTrim == "Sunday")
                        ScheduleDay += "0,";
                    else if (LTrim == "Monday")
                        ScheduleDay += "1,";
                    else if (LTrim == "Tuesday")
                        ScheduleDay += "2,";
                    else if (LTrim == "Wednesday")
                        ScheduleDay += "3,";
                    else if (LTrim == "Thursday")
                        ScheduleDay += "4,";
                    else if (LTrim == "Friday")
                        ScheduleDay += "5,";
                    else if (LTrim == "Saturday")
                        ScheduleDay += "6,";
                }


                // Example result: "#ScheduleType#Weekly#/ScheduleType#
                // #ScheduleDay#1,5,#/ScheduleDay# #ScheduleTime#21:30:00#/ScheduleTime#
                // #StartAfter#Y-M-D#/StartAfter#".
                Resultschedule = "#ScheduleType#" + ScheduleType +
                                  "#/ScheduleType# #ScheduleDay#" + ScheduleDay +
                                                  "#/ScheduleDay# #ScheduleTime#" + ScheduleTime +
                                                  "#/ScheduleTime# #StartAfter#" + StartAfter +
                                                  "#/StartAfter#";
            }
            else
            {
                ScheduleType = "Monthly";
                // Day numbers sit between "on day " and the first "of "; they are copied as
                // written, so "1, 15" becomes "1,15," with no range check.
                int start = IPString.IndexOf("on day") + 7;
                int end = IPString.IndexOf("of ") - 1;
                String Temp = IPString.Substring(start, end - start);

                string[] lf = {","};
                string[] dl = Temp.Split(lf, System.StringSplitOptions.RemoveEmptyEntries);
                foreach (string LT in dl)
                {
                    string LTrim = LT.Trim();
                    ScheduleDay += LTrim;
                    ScheduleDay += ",";
                }

                // Month names run from that first "of " to the first period in the string, mapping
                // January to 1 through December to 12, each followed by a comma.
                int start2 = IPString.IndexOf("of ") + 3;
                int end2 = IPString.IndexOf(".");
                String MonthList = IPString.Substring(start2, end2 - start2);
                string[] ml = MonthList.Split(lf, System.StringSplitOptions.RemoveEmptyEntries);
                foreach (string M in ml)
                {
                    string Mtrim = M.Trim();
                    if (Mtrim == "January")
                        ScheduleMonth += "1,";
                    else if (Mtrim == "February")
                        ScheduleMonth += "2,";
                    else if (Mtrim == "March")
                        ScheduleMonth += "3,";
                    else if (Mtrim == "April")
                        ScheduleMonth += "4,";
                    else if (Mtrim == "May")
                        ScheduleMonth += "5,";
                    else if (Mtrim == "June")
                        ScheduleMonth += "6,";
                    else if (Mtrim == "July")
                        ScheduleMonth += "7,";
                    else if (Mtrim == "August")
                        ScheduleMonth += "8,";
                    else if (Mtrim == "September")
                        ScheduleMonth += "9,";
                    else if (Mtrim == "October")
                        ScheduleMonth += "10,";
                    else if (Mtrim == "November")
                        ScheduleMonth += "11,";
                    else if (Mtrim == "December")
                        ScheduleMonth += "12,";
                }

                // Monthly output has the same four pairs plus a trailing ScheduleMonth pair, such
                // as "#ScheduleMonth#1,6,#/ScheduleMonth#".
                Resultschedule = "#ScheduleType#" + ScheduleType +
                 "#/ScheduleType# #ScheduleDay#" + ScheduleDay +
                           "#/ScheduleDay# #ScheduleTime#" + ScheduleTime +
                           "#/ScheduleTime# #StartAfter#" + StartAfter +
                           "#/StartAfter# #ScheduleMonth#" + ScheduleMonth +
                              "#/ScheduleMonth#";
            }

            return Resultschedule;

        }

    }
}
