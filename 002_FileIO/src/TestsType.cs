namespace FileIO
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Microsoft.VisualBasic.FileIO;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor.example/sd012pcrle")]
    [System.Xml.Serialization.XmlRootAttribute("Tests", Namespace="http://schemas.vendor.example/sd012pcrle", IsNullable=false)]
    public partial class TestsType
    {
        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(TestsType));

        private static Lazy<string> _fileName = new Lazy<string>(() => Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), "SD012-PCR-LE.xml"));

        private static Lazy<TestsType> _current = new Lazy<TestsType>(() => File.Exists(FileName) ? DeserializeFromFile(FileName) : new TestsType { Standard = new StandardType[0] });

        private StandardType[] standardField;

        private string versionField;

        public static string FileName
        {
            get { return _fileName.Value; }
        }

        public static TestsType Current
        {
            get { return _current.Value; }
        }

        public static TestsType DeserializeFrom(Stream stream)
        {
            return (TestsType)_serializer.Deserialize(stream);
        }

        public static TestsType DeserializeFromFile(string filename)
        {
            using (var stream = File.OpenRead(filename))
            {
                var tests = DeserializeFrom(stream);
                if (tests != null)
                    tests.SetNumbers();
                return tests;
            }
        }

        public void SerializeTo(Stream stream)
        {
            _serializer.Serialize(stream, this);
        }

        public void SerializeToFile(string filename)
        {
            using (var stream = File.Create(filename))
                SerializeTo(stream);
        }

        public static TestsType DeserializeFromCsv(TextReader reader)
        {
            var isAppendOutMode = false;
            var csvReader = new TextFieldParser(reader);
            {
                csvReader.CommentTokens = new[] { "#" };
                csvReader.Delimiters = new[] { "," };
                csvReader.HasFieldsEnclosedInQuotes = true;
                csvReader.TextFieldType = FieldType.Delimited;
                csvReader.TrimWhiteSpace = true;
            }
            using (csvReader)
            {
                if (csvReader.EndOfData)
                {
                    throw new MalformedLineException("Standard information is not found.");
                }
                var standardArray = csvReader.ReadFields();
                if (standardArray.Length < 9)
                {
                    throw new MalformedLineException("Standard information's columns are not enough.");
                }
                var tests = new TestsType
                {
                    Standard = new StandardType[1]
                };
                tests.Standard[0] = new StandardType
                {
                    Id = int.Parse(standardArray[0]),
                    Name = standardArray[1],  
                    Revision = new RevisionType[1] 
                };
                tests.Standard[0].Revision[0] = new RevisionType
                {
                    Id = int.Parse(standardArray[2]),
                    Name = standardArray[3],
                    Category1 = new Category1Type[1]
                };
                tests.Standard[0].Revision[0].Category1[0] = new Category1Type
                {
                    Id = int.Parse(standardArray[4]),
                    Name = standardArray[5],
                    Category2 = new Category2Type[1]
                };
                tests.Standard[0].Revision[0].Category1[0].Category2[0] = new Category2Type
                {
                    Id = int.Parse(standardArray[6]),
                    Name = standardArray[7],
                    PhaseMode = standardArray[8]
                };

                if (string.IsNullOrWhiteSpace(tests.Standard[0].Name) ||
                    string.IsNullOrWhiteSpace(tests.Standard[0].Revision[0].Name) ||
                    string.IsNullOrWhiteSpace(tests.Standard[0].Revision[0].Category1[0].Name) ||
                    string.IsNullOrWhiteSpace(tests.Standard[0].Revision[0].Category1[0].Category2[0].Name) ||
                    string.IsNullOrWhiteSpace(tests.Standard[0].Revision[0].Category1[0].Category2[0].PhaseMode))
                {
                    throw new FormatException();
                }

                var testList = new List<TestType>();

                while (!csvReader.EndOfData)
                {
                    var testArray = csvReader.ReadFields();
                    if (testArray.Length < 5)
                    {
                        throw new MalformedLineException("Test information's columns are not enough.");
                    }
                    var test = new TestType
                    {
                        TestNumber = int.Parse(testArray[0]),
                        TestName = testArray[1],
                        StepDataCount = int.Parse(testArray[2]),
                        OutputMode = testArray[3],
                        OutputRange = int.Parse(testArray[4])
                    };
                    if (string.IsNullOrWhiteSpace(test.TestName) ||
                        test.StepDataCount < 0 ||
                        string.IsNullOrWhiteSpace(test.OutputMode)
                        )
                    {
                        throw new FormatException();
                    }
                    var stepDataList = new List<StepDataType>();
                    while (!csvReader.EndOfData && stepDataList.Count < test.StepDataCount)
                    {
                        var stepDataArray = csvReader.ReadFields();
                        if (stepDataArray.Length < 17)
                        {
                            throw new MalformedLineException("Test item's columns are not enough.");
                        }

                        isAppendOutMode = false;
                        if ((standardArray[8] == "3P") && testArray[3] == "AC+DC")
                        {
                            isAppendOutMode = true;
                        }
                        if (isAppendOutMode && stepDataArray.Length < 19)
                        {
                            throw new MalformedLineException("Test item's columns are not enough.");
                        }

                        var stepData = new StepDataType
                        {
                            AcVoltageU = decimal.Parse(double.Parse(stepDataArray[0]).ToString("f1")),
                            AcVoltageV = decimal.Parse(double.Parse(stepDataArray[1]).ToString("f1")),
                            AcVoltageW = decimal.Parse(double.Parse(stepDataArray[2]).ToString("f1")),
                            AcVoltageRamp = stepDataArray[3] == "1",
                            DcVoltage = decimal.Parse(double.Parse(stepDataArray[4]).ToString("f1")),
                            DcVoltageV = isAppendOutMode ? decimal.Parse(double.Parse(stepDataArray[17]).ToString("f1")) : 0,
                            DcVoltageW = isAppendOutMode ? decimal.Parse(double.Parse(stepDataArray[18]).ToString("f1")) : 0,
                            DcVoltageRamp = stepDataArray[5] == "1",
                            Frequency = decimal.Parse(double.Parse(stepDataArray[6]).ToString("f1")),
                            FrequencyRamp = stepDataArray[7] == "1",
                            Time = decimal.Parse(double.Parse(stepDataArray[8]).ToString("f4")),
                            Jump = string.IsNullOrWhiteSpace(stepDataArray[9]) ? -1 : int.Parse(stepDataArray[9]),
                            Loop = string.IsNullOrWhiteSpace(stepDataArray[10]) ? -1 : int.Parse(stepDataArray[10]),
                            WaveTypeNumber = int.Parse(stepDataArray[11]),
                            UphaseFileName = stepDataArray[12],
                            VphaseFileName = stepDataArray[13],
                            WphaseFileName = stepDataArray[14],
                            UVphase = string.IsNullOrWhiteSpace(stepDataArray[15]) ? -1 : int.Parse(stepDataArray[15]),
                            UWphase = string.IsNullOrWhiteSpace(stepDataArray[16]) ? -1 : int.Parse(stepDataArray[16]),
                            TriggerOut = false,
                            StatusOut = false
                        };
                        stepDataList.Add(stepData);
                        if (stepData.Jump == -1)
                            stepData.JumpSpecified = false;
                        else
                            stepData.JumpSpecified = true;
                        if (stepData.Loop == -1)
                            stepData.LoopSpecified = false;
                        else
                            stepData.LoopSpecified = true;
                        if (stepData.UVphase == -1)
                            stepData.UVphaseSpecified = false;
                        else
                            stepData.UVphaseSpecified = true;
                        if (stepData.UWphase == -1)
                            stepData.UWphaseSpecified = false;
                        else
                            stepData.UWphaseSpecified = true;
                    }
                    if (stepDataList.Count < test.StepDataCount)
                    {
                        MessageBox.Show("規格試験データが足りません!!" + tests.Standard[0].Name + " "
                            + tests.Standard[0].Revision[0].Name + " "   
                            + tests.Standard[0].Revision[0].Category1[0].Name + " "
                            + tests.Standard[0].Revision[0].Category1[0].Category2[0].Name);
                        throw new MalformedLineException("Test item is not enough.");
                    }
                    test.StepData = stepDataList.ToArray();
                    testList.Add(test);
                }
                tests.Standard[0].Revision[0].Category1[0].Category2[0].Test = testList.ToArray();
                return tests;
            }
        }

        public static TestsType DeserializeFromCsv(Stream stream)
        {
            using (var reader = new StreamReader(stream, System.Text.Encoding.Default, true))
                return DeserializeFromCsv(reader);
        }

        public static TestsType DeserializeFromCsvFile(string filename)
        {
            using (var stream = File.OpenRead(filename))
                return DeserializeFromCsv(stream);
        }

        public TestsType Clone()
        {
            return new TestsType { Standard = Standard.Select(s => s.Clone()).ToArray(), Version = Version };
        }

        public void SetNumbers()
        {
            if (Standard == null || Standard.Length == 0)
                return;
            foreach (var standard in Standard)
                standard.SetNumbers();
        }

        public void SetParents()
        {
            if (Standard == null || Standard.Length == 0)
                return;
            foreach (var standard in Standard)
                standard.SetParents();
        }

        public void DiscardUserData()
        {
            foreach (var standard in Standard)
                standard.DiscardUserData();
            Standard = Standard.Where(s => s.Revision != null && s.Revision.Length > 0).ToArray();
        }

        public void Merge(TestsType other)
        {
            var thisList = Standard.ToList();
            foreach (var otherItem in other.Standard)
            {
                var thisItem = thisList.Find(item => item.Id == otherItem.Id);
                if (thisItem == null)
                    thisList.Add(otherItem);
                else
                    thisItem.Merge(otherItem);
            }
            Standard = thisList.ToArray();
            SetParents();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Standard")]
        public StandardType[] Standard {
            get {
                return this.standardField;
            }
            set {
                this.standardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        public StandardType[] GetFilteredStandards(FilterType filter)
        {
            return Standard
                .Select(s => s.GetFiltered(filter))
                .Where(s => s != null)
                .OrderBy(s => s.Id)
                .ToArray();
        }        
    }
}
