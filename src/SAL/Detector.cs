using System;
using System.Xml.Serialization;

namespace Rendario.Applications.SAL
{
    /// <summary>
    /// This class defines the parameter setting of a detector
    /// </summary>
    [Serializable]
	[XmlInclude(typeof(DetectorCBS))]
	[XmlInclude(typeof(DetectorCDEM))]
	[XmlInclude(typeof(DetectorDualBSD))]
	[XmlInclude(typeof(DetectorETD))]
	[XmlInclude(typeof(DetectorHiResOptical))]
	[XmlInclude(typeof(DetectorHiResOpticalLowMag))]
	[XmlInclude(typeof(DetectorICE))]
	[XmlInclude(typeof(DetectorQuadBSD))]
	[XmlInclude(typeof(DetectorSTEM))]
	[XmlInclude(typeof(DetectorSTEM3))]
	[XmlInclude(typeof(DetectorTLD))]
	[XmlInclude(typeof(DetectorVCD))]
	public class Detector
    {
        private DetectorType detType;
        private DetectorMode detmode;
        private double? gain;
        private double? offset;
        private string name;

        /// <summary>
        /// Detector type
        /// </summary>
        public DetectorType DetType
        {
            get { return this.detType; }
            set { this.detType = value; }
        }

        /// <summary>
        /// Detector mode
        /// </summary>
        public DetectorMode Detectormode
        {
            get { return this.detmode; }
            set { this.detmode = value; }
        }

        /// <summary>
        /// Gain value
        /// </summary>
        public double? Gain
        {
            get { return this.gain; }
            set { this.gain = value; }
        }


        /// <summary>
        /// Offset setting value
        /// </summary>
        public double? Offset
        {
            get { return this.offset; }
            set { this.offset = value; }
        }

        /// <summary>
        /// Name of the detector
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
    }

    /// <summary>
    /// CBS detector settings
    /// </summary>
    [Serializable]
	public class DetectorCBS : Detector
    {
        /// <summary>
        /// Signal level of A segment
        /// </summary>
        public Segment A { get; set; }

        /// <summary>
        /// Signal level of B segment
        /// </summary>
        public Segment B { get; set; }

        /// <summary>
        /// Signal level of C segment
        /// </summary>
        public Segment C { get; set; }

        /// <summary>
        /// Signal level of D segment
        /// </summary>
        public Segment D { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public DetectorCBS()
            : base()
        {
            DetType = DetectorType.CBS;
            Name = "CBS";
        }
    }

    /// <summary>
    /// CDEM detector settings
    /// </summary>
    [Serializable]
	public class DetectorCDEM : Detector
    {
        private double? bais;
        private double? electronicGain;
        private double? grid;
        private bool vacuumPressureIsOk;

        /// <summary>
        /// Bias of the detector
        /// </summary>
        public double? Bais
        {
            get { return this.bais; }
            set { this.bais = value; }
        }

        /// <summary>
        /// electronicGain
        /// </summary>
        public double? ElectronicGain
        {
            get { return this.electronicGain; }
            set { this.electronicGain = value; }
        }


        /// <summary>
        /// Grid value
        /// </summary>
        public double? Grid
        {
            get { return this.grid; }
            set { this.grid = value; }
        }

        /// <summary>
        /// Indicator of the pressure
        /// </summary>
        public bool VacuumPressureIsOk
        {
            get { return this.vacuumPressureIsOk; }
            set { this.vacuumPressureIsOk = value; }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public DetectorCDEM()
            : base()
        {
            this.DetType = DetectorType.CDEM;
            this.Name = "CDEM";
        }
    }

    /// <summary>
    /// DualBSD detector settings
    /// </summary>
    [Serializable]
	public class DetectorDualBSD : Detector
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DetectorDualBSD()
            : base()
        {
            DetType = DetectorType.DualBSD;
            Name = "DualBSD";
        }
    }

    /// <summary>
    /// ETD detector settings
    /// </summary>
    [Serializable]
	public class DetectorETD : Detector
    {
        private double? gridVoltage;

        /// <summary>
        /// Grid value
        /// </summary>
        public double? GridVoltage
        {
            get { return this.gridVoltage; }
            set { this.gridVoltage = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DetectorETD()
            : base()
        {
            this.DetType = DetectorType.ETD;
            this.Name = "ETD";
        }
    }


    /// <summary>
    /// HiResOptical detector settings
    /// </summary>
    [Serializable]
	public class DetectorHiResOptical : Detector
    {
        public DetectorHiResOptical()
            : base()
        {
            DetType = DetectorType.HiResOptical;
            Name = "HiResOptical";
        }
    }

    /// <summary>
    /// HiResOpticalLowMag detector settings
    /// </summary>
    [Serializable]
	public class DetectorHiResOpticalLowMag : Detector
    {
        public DetectorHiResOpticalLowMag()
            : base()
        {
            DetType = DetectorType.HiResOpticalLowMag;
            Name = "HiResOpticalLowMag";
        }
    }
    /// <summary>
    /// ICE detector settings
    /// </summary>
    [Serializable]
	public class DetectorICE : Detector
    {
        private double? grid;
        private double? scintillator;
        private double? converter;


        /// <summary>
        /// Grid value
        /// </summary>
        public double? Grid
        {
            get { return this.grid; }
            set { this.grid = value; }
        }

        /// <summary>
        /// Scintillator value
        /// </summary>
        public double? Scintillator
        {
            get { return this.scintillator; }
            set { this.scintillator = value; }
        }

        /// <summary>
        /// Converter value
        /// </summary>
        public double? Converter
        {
            get { return this.converter; }
            set { this.converter = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DetectorICE()
            : base()
        {
            DetType = DetectorType.ICE;
            Name = "ICE";
        }
    }

    /// <summary>
    /// QuadBSD detector settings
    /// </summary>
    [Serializable]
	public class DetectorQuadBSD : Detector
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DetectorQuadBSD()
            : base()
        {
            this.DetType = DetectorType.QuadBSD;
            this.Name = "QuadBSD";
        }

    }

    /// <summary>
    /// This class defines a detector settings for a specific detector.
    /// </summary>
    [Serializable]
	public abstract class DetectorSettings 
    {
        double gain;
        double offset;

        public abstract DetectorType DetectorType { get; }

        /// <summary>
        /// Gets or sets the detector gain
        /// </summary>
        public double Gain
        {
            get { return gain; }
            set { gain = value; }
        }

        /// <summary>
        /// Gets or sets the detector offset
        /// </summary>
        public double Offset
        {
            get { return offset; }
            set { offset = value; }
        }
    }
    /// <summary>
    /// STEM detector settings
    /// </summary>
    [Serializable]
	public class DetectorSTEM : Detector
    {
        private string segments = "";


        /// <summary>
        /// Constructor
        /// </summary>
        public DetectorSTEM()
            : base()
        {
            this.DetType = DetectorType.STEM;
            this.Name = "STEM";
        }

        /// <summary> 
        /// Segments
        /// </summary>
        public string Segments
        {
            get { return this.segments; }
            set { this.segments = value; }
        }
    }

    /// <summary>
    /// STEM3 detector settings
    /// </summary>
    [Serializable]
	public class DetectorSTEM3 : DetectorSTEM
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DetectorSTEM3()
            : base()
        {
            this.DetType = DetectorType.STEM3;
            Name = "STEM3";
        }
    }

    /// <summary>
    /// TLD detector settings
    /// </summary>
    [Serializable]
	public class DetectorTLD : Detector
    {
        private double? suctionTubeVoltage;
        private double? mirror;

        /// <summary>
        /// Suction tube voltage
        /// </summary>
        public double? SuctionTubeVoltage
        {
            get { return this.suctionTubeVoltage; }
            set { this.suctionTubeVoltage = value; }
        }

        /// <summary>
        /// Mirror value
        /// </summary>
        public double? Mirror
        {
            get { return this.mirror; }
            set { this.mirror = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DetectorTLD()
            : base()
        {
            this.DetType = DetectorType.TLD;
            this.Name = "TLD";
        }
    }

    /// <summary>
    /// VCD detector settings
    /// </summary>
    [Serializable]
	public class DetectorVCD : Detector
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DetectorVCD()
        {
            DetType = DetectorType.SingleBSD;
            Name = "VCD";
        }
    }
}
