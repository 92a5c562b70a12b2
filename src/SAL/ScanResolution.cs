using System;
using System.Diagnostics.CodeAnalysis;

namespace Rendario.Applications.SAL
{
    /// <summary>
    /// Container for scan-resolution settings.
    /// </summary>
    [Serializable]
    public struct ScanResolution
    {
        /// <summary>
        /// Width member for composite ScanResolution data type.
        /// </summary>
        private int width;

        private int height;

        /// <summary>
        /// Constructs a new ScanResolution object from the given Width and Height.
        /// </summary>
        /// <param name="width">Width of the ScanResolution.</param>
        /// <param name="height">Height of the ScanResolution.</param>
        public ScanResolution( int width, int height )
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Property to gain access to the internal Width value.
        /// </summary>
        public int Width
        {
            [SuppressMessage( "Microsoft.Design", "CA1033" )]
            get
            {
                return width;
            }

            [SuppressMessage( "Microsoft.Design", "CA1033" )]
            set
            {
                width = value;
            }
        }

        /// <summary>
        /// Property to gain access to the internal Height value.
        /// </summary>
        public int Height
        {
            [SuppressMessage( "Microsoft.Design", "CA1033" )]
            get
            {
                return height;
            }

            [SuppressMessage( "Microsoft.Design", "CA1033" )]
            set
            {
                height = value;
            }
        }

        /// <summary>
        /// A NULL/0x0 ScanResolution used as the default initial state.
        /// </summary>
        public static readonly ScanResolution NULL = new ScanResolution( 0, 0 );

        /// <summary>
        /// A Preset ScanResolution of 128x111.
        /// </summary>
        public static readonly ScanResolution Preset_128x111 = new ScanResolution( 128, 111 );

        /// <summary>
        /// A Preset ScanResolution of 256x221.
        /// </summary>
        public static readonly ScanResolution Preset_256x221 = new ScanResolution( 256, 221 );

        /// <summary>
        /// A Preset ScanResolution of 512x442.
        /// </summary>
        public static readonly ScanResolution Preset_512x442 = new ScanResolution( 512, 442 );

        /// <summary>
        /// A Preset ScanResolution of 1024x884.
        /// </summary>
        public static readonly ScanResolution Preset_1024x884 = new ScanResolution( 1024, 884 );

        /// <summary>
        /// A Preset ScanResolution of 2048x1768.
        /// </summary>
        public static readonly ScanResolution Preset_2048x1768 = new ScanResolution( 2048, 1768 );

        /// <summary>
        /// A Preset ScanResolution of 3584x3094.
        /// </summary>
        public static readonly ScanResolution Preset_3584x3094 = new ScanResolution( 3584, 3094 );

        /// <summary>
        /// A Preset ScanResolution of 4096x3536.
        /// </summary>
        public static readonly ScanResolution Preset_4096x3536 = new ScanResolution( 4096, 3536 );

        /// <summary>
        /// A Preset ScanResolution of 8192x7072.
        /// </summary>
        public static readonly ScanResolution Preset_8192x7072 = new ScanResolution( 8192, 7072 );

        /// <summary>
        /// A Preset ScanResolution of 12288x10608.
        /// </summary>
        public static readonly ScanResolution Preset_12288x10608 = new ScanResolution( 12288, 10608 );
    }
}
