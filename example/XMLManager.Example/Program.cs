/*
 * Command-line example that reads a profile from an XML file, replaces its schedule with the
 * database string built from a schedule summary, saves the profile to a second path and prints
 * that saved file back as XML. It returns 1 on too few arguments or a failed read or save,
 * otherwise 0.
 */
using System;
using XMLManager;

namespace XMLManager.Example
{
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: XMLManager.Example <profile.xml> \"<schedule summary>\" <saved.xml>");
                return 1;
            }

            var profile = (Profile)XMLParser.ParseXML(args[0], typeof(Profile));
            if (profile == null)
            {
                Console.WriteLine("cannot read the profile " + args[0]);
                return 1;
            }

            profile.Schedule = ProfileScheduleFormat.FormatScheduleStringBeforeDBInsertion(args[1]);
            try
            {
                XMLGenerator.SaveXML(args[2], profile, typeof(Profile));
            }
            catch (Exception ex)
            {
                Console.WriteLine("cannot save the profile to " + args[2] + ": " + ex.Message);
                return 1;
            }

            // Reading the saved file back, rather than printing profile, shows what was actually
            // written.
            var saved = XMLParser.ParseXML(args[2], typeof(Profile));
            Console.WriteLine(XMLGenerator.CreateXMLString(saved, typeof(Profile)));
            return 0;
        }
    }
}
