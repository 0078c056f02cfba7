/*
 * xUnit tests for the XML helpers: saving a Profile to a file and parsing it back, parsing and
 * generating strings, and turning a schedule summary into the database schedule string. Each test
 * instance gets its own temp folder, which Dispose deletes recursively, so tests never share
 * files. The folder is not created up front, which lets the save tests check that missing folders
 * are made. NewProfile builds one profile populated down to pattern keyword lists, so a round trip
 * covers nested lists and attributes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace XMLManager.Tests
{
    public class XMLManagerTests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" format makes the folder name unique per instance; Path.Combine only
        /// builds the path and creates nothing.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "xmlmanager-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }

        /// <summary>
        /// Sets values that a plain default object would not have, such as ProfileID 7,
        /// ClassifyChecksum 42 and a second share with SiteCollectionSelected 1, so the asserts can
        /// tell real data from defaults.
        /// </summary>
        private static Profile NewProfile(string name)
        {
            var pattern = new Pattern
            {
                Name = "Visa",
                SearchFor = "4[0-9]{15}",
                HasCheckSum = true,
                supportEvidence = new supportEvidence
                {
                    Enabled = 1,
                    Proximity = 50,
                    KeywordsPlusList = new KeywordsPlusList { Keyword = new List<string> { "visa", "card" } },
                    KeywordsMinusList = new KeywordsMinusList { Regex = new List<string> { "test\\d+" } }
                }
            };
            var tag = new Tag { Name = "Cards", Patterns = new Patterns { Association = "OR", PatternList = new List<Pattern> { pattern } } };
            var template = new Template { Name = "PCI", Tags = new Tags { TagList = new List<Tag> { tag } } };
            return new Profile
            {
                ProfileID = 7,
                Name = name,
                ClassifyChecksum = 42,
                Dataset = new Dataset
                {
                    Username = "scanner",
                    Sharefolders = new List<Sharefolder>
                    {
                        new Sharefolder { FolderPath = "\\\\fs01\\finance", Server = "fs01" },
                        new Sharefolder { FolderPath = "\\\\fs02\\hr", Server = "fs02", SiteCollectionSelected = 1 }
                    }
                },
                Templates = new Templates { Value = 1, TemplateList = new List<Template> { template } },
                FileMask = new Filemask { Mode = "include", Masks = new Masks { FileTypes = new List<string> { ".docx", ".pdf" } } },
                AgentInfo = new AgentInfo { Server = "agent01", FolderPath = "\\\\agent01\\drop" }
            };
        }

        [Fact]
        public void SaveXML_WritesIntoNewFolderAndReadsBack()
        {
            // The "sub" folder does not exist yet, so the save itself has to create both folder
            // levels.
            var path = Path.Combine(dir, "sub", "profile.xml");

            XMLGenerator.SaveXML(path, NewProfile("Finance"), typeof(Profile));

            // A successful save must leave no path plus ".tmp" file behind; ParseXML treats such a
            // file as a fallback, as the test further down shows.
            Assert.False(File.Exists(path + ".tmp"));
            var read = (Profile)XMLParser.ParseXML(path, typeof(Profile));
            Assert.Equal("Finance", read.Name);
            Assert.Equal(42, read.ClassifyChecksum);
            Assert.Equal(new[] { "fs01", "fs02" }, read.Dataset.Sharefolders.ConvertAll(s => s.Server));
            Assert.Equal(1, read.Dataset.Sharefolders[1].SiteCollectionSelected);
            var pattern = read.Templates.TemplateList[0].Tags.TagList[0].Patterns.PatternList[0];
            Assert.Equal("OR", read.Templates.TemplateList[0].Tags.TagList[0].Patterns.Association);
            Assert.Equal("4[0-9]{15}", pattern.SearchFor);
            Assert.True(pattern.HasCheckSum);
            Assert.Equal(new[] { "visa", "card" }, pattern.supportEvidence.KeywordsPlusList.Keyword);
            Assert.Equal(new[] { "test\\d+" }, pattern.supportEvidence.KeywordsMinusList.Regex);
            Assert.Equal(new[] { ".docx", ".pdf" }, read.FileMask.Masks.FileTypes);
            Assert.Equal("\\\\agent01\\drop", read.AgentInfo.FolderPath);

            // Saving over an existing file must replace its content, so the name read back changes
            // to HR.
            XMLGenerator.SaveXML(path, NewProfile("HR"), typeof(Profile));

            Assert.False(File.Exists(path + ".tmp"));
            Assert.Equal("HR", ((Profile)XMLParser.ParseXML(path, typeof(Profile))).Name);

            // A bare file name has no folder part and must still save relative to the current
            // directory; the finally block restores that directory so later tests are unaffected.
            var cwd = Directory.GetCurrentDirectory();
            try
            {
                // The folder already exists here because the earlier saves created it.
                Directory.SetCurrentDirectory(dir);
                XMLGenerator.SaveXML("bare.xml", NewProfile("Bare"), typeof(Profile));
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
            }
            Assert.Equal("Bare", ((Profile)XMLParser.ParseXML(Path.Combine(dir, "bare.xml"), typeof(Profile))).Name);
        }

        [Fact]
        public void SaveXML_ThrowsOnFailureAndKeepsTheSavedFile()
        {
            var path = Path.Combine(dir, "profile.xml");
            XMLGenerator.SaveXML(path, NewProfile("Finance"), typeof(Profile));

            // An ErrorsDDC passed with typeof(Profile) cannot be serialized as a Profile; the test
            // expects an InvalidOperationException, no leftover .tmp file, and the earlier Finance
            // file still intact.
            Assert.ThrowsAny<InvalidOperationException>(() => XMLGenerator.SaveXML(path, new ErrorsDDC(), typeof(Profile)));
            Assert.False(File.Exists(path + ".tmp"));
            Assert.Equal("Finance", ((Profile)XMLParser.ParseXML(path, typeof(Profile))).Name);

            // Path.Combine(path, ...) places the target under an existing file, so its folder
            // cannot be created and an IOException is expected to surface.
            Assert.ThrowsAny<IOException>(() => XMLGenerator.SaveXML(Path.Combine(path, "sub.xml"), NewProfile("HR"), typeof(Profile)));
        }

        [Fact]
        public void ParseXML_FallsBackToTmpAndGivesNullForMissingOrMalformed()
        {
            // Created by hand because no save runs before the file writes below.
            Directory.CreateDirectory(dir);
            var path = Path.Combine(dir, "profile.xml");
            // Only the .tmp sibling exists, mimicking a save that did not reach the final file;
            // ParseXML asked for the plain path must still return this profile.
            File.WriteAllText(path + ".tmp", XMLGenerator.CreateXMLString(NewProfile("Cut short"), typeof(Profile)));

            Assert.Equal("Cut short", ((Profile)XMLParser.ParseXML(path, typeof(Profile))).Name);

            // A missing file with no .tmp sibling gives null rather than an exception.
            Assert.Null(XMLParser.ParseXML(Path.Combine(dir, "missing.xml"), typeof(Profile)));
            var bad = Path.Combine(dir, "bad.xml");
            // The unclosed name element makes the document malformed; ParseXML again returns null
            // instead of throwing.
            File.WriteAllText(bad, "<profile><name>Finance</profile>");
            Assert.Null(XMLParser.ParseXML(bad, typeof(Profile)));
        }

        [Fact]
        public void CreateXMLString_RoundTripsErrorsAndMalformedGivesNull()
        {
            var errors = new ErrorsDDC
            {
                ErrorList = new List<ErrorDDC>
                {
                    new ErrorDDC { ClassifierType = "OTF", FilePath = "a.docx", ErrorMessage = "Access denied", ProfileId = 7 },
                    new ErrorDDC { AgentServer = "agent01", Criticality = "High", ProfileId = 8 }
                }
            };

            // Round trip through a string only, with no file or .tmp fallback involved.
            var xml = XMLGenerator.CreateXMLString(errors, typeof(ErrorsDDC));
            var read = (ErrorsDDC)XMLParser.ParseXMLString(xml, typeof(ErrorsDDC));

            Assert.Equal(2, read.ErrorList.Count);
            Assert.Equal("Access denied", read.ErrorList[0].ErrorMessage);
            Assert.Equal("a.docx", read.ErrorList[0].FilePath);
            Assert.Equal("High", read.ErrorList[1].Criticality);
            Assert.Equal(8, read.ErrorList[1].ProfileId);
            // A truncated document string also yields null.
            Assert.Null(XMLParser.ParseXMLString("<errors><error>", typeof(ErrorsDDC)));
        }

        [Fact]
        public void ParseXMLString_ReadsHandWrittenProfileElements()
        {
            // Hand-written element names as the parser accepts them, including the spellings
            // classifiychecksum and SupportEvidence, the association and value attributes on
            // templates, and the sharefolder element under agentinfo, which fills FolderPath;
            // elements left out, such as the first share's server, just stay unset.
            var xml = "<profile><profileid>3</profileid><classifiychecksum>99</classifiychecksum>" +
                      "<dataset><sharefolder><folderpath>/srv/a</folderpath></sharefolder><sharefolder><server>fs02</server></sharefolder></dataset>" +
                      "<templates association=\"AND\" value=\"2\"><template><name>PII</name><tags><tag><name>SSN</name><patterns><pattern>" +
                      "<searchtype>regex</searchtype><SupportEvidence><proximity>30</proximity><keywordsPlusList><regex>ssn</regex></keywordsPlusList></SupportEvidence>" +
                      "</pattern></patterns></tag></tags></template></templates>" +
                      "<filemasks><mode>exclude</mode><masks><filetype>.tmp</filetype></masks><filesizelimit>10</filesizelimit></filemasks>" +
                      "<agentinfo><server>agent02</server><sharefolder>/drop</sharefolder></agentinfo></profile>";

            var read = (Profile)XMLParser.ParseXMLString(xml, typeof(Profile));

            Assert.Equal(3, read.ProfileID);
            Assert.Equal(99, read.ClassifyChecksum);
            Assert.Equal("/srv/a", read.Dataset.Sharefolders[0].FolderPath);
            Assert.Equal("fs02", read.Dataset.Sharefolders[1].Server);
            Assert.Equal("AND", read.Templates.Association);
            Assert.Equal(2, read.Templates.Value);
            var pattern = read.Templates.TemplateList[0].Tags.TagList[0].Patterns.PatternList[0];
            Assert.Equal("regex", pattern.SearchType);
            Assert.Equal(30, pattern.supportEvidence.Proximity);
            Assert.Equal(new[] { "ssn" }, pattern.supportEvidence.KeywordsPlusList.Regex);
            Assert.Equal("exclude", read.FileMask.Mode);
            Assert.Equal(new[] { ".tmp" }, read.FileMask.Masks.FileTypes);
            Assert.Equal(10, read.FileMask.FileSizeLimit);
            Assert.Equal("/drop", read.AgentInfo.FolderPath);
        }

        /// <summary>
        /// Each case traces one summary to its database string; "every ... of every week" gives
        /// Weekly, while "day ... of" followed by month names gives Monthly plus a ScheduleMonth
        /// part.
        /// </summary>
        [Theory]
        [InlineData("<SUMMARY>Run at 2:30:00 PM on every Monday, Friday of every week. Schedule start from 12/10/2026.</SUMMARY>",
            "#ScheduleType#Weekly#/ScheduleType# #ScheduleDay#1,5,#/ScheduleDay# #ScheduleTime#14:30:00#/ScheduleTime# #StartAfter#2026-12-10#/StartAfter#")]
        [InlineData("Run at 9:00:00 AM on day 1, 15 of January, March. Schedule start from 12/10/2026.",
            "#ScheduleType#Monthly#/ScheduleType# #ScheduleDay#1,15,#/ScheduleDay# #ScheduleTime#9:00:00#/ScheduleTime# #StartAfter#2026-12-10#/StartAfter# #ScheduleMonth#1,3,#/ScheduleMonth#")]
        [InlineData("Run at 12:05:00 AM on every Sunday of every week. Schedule start from 1/2/2027.",
            "#ScheduleType#Weekly#/ScheduleType# #ScheduleDay#0,#/ScheduleDay# #ScheduleTime#0:05:00#/ScheduleTime# #StartAfter#2027-1-2#/StartAfter#")]
        [InlineData("Run at 12:00:00 PM on every Saturday of every week. Schedule start from 1/2/2027.",
            "#ScheduleType#Weekly#/ScheduleType# #ScheduleDay#6,#/ScheduleDay# #ScheduleTime#12:00:00#/ScheduleTime# #StartAfter#2027-1-2#/StartAfter#")]
        public void FormatScheduleString_GivesDBString(string summary, string expected)
        {
            // From the cases: weekdays map to Sunday 0 through Saturday 6, so Monday, Friday gives
            // "1,5,", and months map to 1 to 12, so January, March gives "1,3,". Every list ends
            // with a comma. Times become 24-hour with no hour padding: 2:30 PM gives 14:30:00,
            // 12:05 AM gives 0:05:00 and 12:00 PM stays 12:00:00. The start date is reordered year
            // first without padding, and a surrounding SUMMARY tag is ignored.
            Assert.Equal(expected, ProfileScheduleFormat.FormatScheduleStringBeforeDBInsertion(summary));
        }
    }
}
