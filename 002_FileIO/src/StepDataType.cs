/*
 * Adds a runtime step index and a copy method to StepDataType.
 */
namespace FileIO {
    using System.Xml.Serialization;

    public partial class StepDataType {
        /// <summary>
        /// Not written to XML; TestType.SetNumbers sets it to the step's zero-based position in its
        /// test.
        /// </summary>
        [XmlIgnore] public int Number { get; set; }

        public StepDataType Clone() {
            // Copies every serialized value along with its Specified flag, so the copy writes the
            // same optional Jump, Loop and phase attributes. Values set here replace the
            // constructor's defaults, such as Output true and phase angles -1.
            return new StepDataType {
                Number = Number,
                AcVoltageRamp = AcVoltageRamp,
                AcVoltageU = AcVoltageU,
                AcVoltageV = AcVoltageV,
                AcVoltageW = AcVoltageW,
                DcVoltage = DcVoltage,
                DcVoltageV = DcVoltageV,
                DcVoltageW = DcVoltageW,
                DcVoltageRamp = DcVoltageRamp,
                Frequency = Frequency,
                FrequencyRamp = FrequencyRamp,
                Jump = Jump,
                JumpSpecified = JumpSpecified,
                Loop = Loop,
                LoopSpecified = LoopSpecified,
                Time = Time,
                Output = Output,
                WaveTypeNumber = WaveTypeNumber,
                UphaseFileName = UphaseFileName,
                VphaseFileName = VphaseFileName,
                WphaseFileName = WphaseFileName,
                UVphase = UVphase,
                UWphase = UWphase,
                UVphaseSpecified = UVphaseSpecified,
                UWphaseSpecified = UWphaseSpecified,
                TriggerOut = TriggerOut,
                StatusOut = StatusOut,
            };
        }
    }
}
