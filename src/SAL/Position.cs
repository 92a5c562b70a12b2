using System;
using System.Diagnostics.CodeAnalysis;

using Rendario.Common.Metadata;
using Rendario.Types;

namespace Rendario.Applications.SAL
{
    /// <summary>
    /// Defines imaging stage coordinates in five-dimensional position space.
    /// This structure is immutable.
    /// </summary>
    [
        Serializable,
        SuppressMessage("Microsoft.Design", "CA1036:OverrideMethodsOnComparableTypes"),
        SuppressMessage("Microsoft.Design", "CA1815:OverrideEqualsOnValueTypes")
    ]
    public struct Position
    {
        /// <summary>
        /// Represents the null value.
        /// </summary>
        public static readonly Position Empty = new Position();

        private const string valueNotDefinedMsg = "Cannot get a value that has not been set";

        /// <summary>
        /// The position along the X-axis.
        /// </summary>
        private Length x;

        /// <summary>
        /// The position along the Y-axis.
        /// </summary>
        private Length y;

        /// <summary>
        /// The position along the Z-axis.
        /// </summary>
        private Length z;

        /// <summary>
        /// The position along the rotation axis.
        /// </summary>
        private Angle r;

        /// <summary>
        /// The position along the tilt-alpha axis.
        /// </summary>
        private Angle at;

        /// <summary>
        /// The position along the tilt-beta axis.
        /// </summary>
        private Angle bt;

        /// <summary>
        /// Initializes a new instance of the Rendario.Applications.SAL.Position structure.
        /// </summary>
        /// <param name="x">The position along the X-axis.</param>
        /// <param name="y">The position along the Y-axis,</param>
        /// <param name="z">The position along the Z-axis,</param>
        /// <param name="r">The position along the rotation axis.</param>
        /// <param name="at">The position along the tilt-alpha axis.</param>
        public Position(Length x, Length y, Length z, Angle r, Angle at)
            : this()
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.R = r;
            this.at = at;
        }

        /// <summary>
        /// The position along the X-axis.
        /// </summary>
        public Length X
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1065" )]
            get
            {
                return x;
            }
            set
            {
                x = value;
            }
        }


        /// <summary>
        /// The position along the Y-axis.
        /// </summary>
        public Length Y
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1065" )]
            get
            {
                return y;
            }
            set
            {
                y = value;
            }
        }


        /// <summary>
        /// The position along the Z-axis.
        /// </summary>
        public Length Z
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1065" )]
            get
            {
                return z;
            }
            set
            {
                z = value;
            }
        }

        /// <summary>
        /// The position along the rotation axis.
        /// </summary>
        public Angle R
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1065" )]
            get
            {
                return r;
            }
            set
            {
                // normalize rotation axis angles to lie in [0, 2*PI) radians
                if (value != null && !double.IsNaN(value))
                {
                    r = NormalizedAngle(value);
                }
                else
                {
                    r = value;
                }
            }
        }


        /// <summary>
        /// The position along the tilt-alpha axis.
        /// </summary>
        public Angle AT
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1065" )]
            get
            {
                return at;
            }
            set
            {
                at = value;
            }
        }

        /// <summary>
        /// The position along the tilt-beta axis.
        /// </summary>
        public Angle BT
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1065" )]
            get
            {
                return bt;
            }
            set
            {
                bt = value;
            }
        }

        /// <summary>
        /// Indicates whether the positions along the X-axis has been set.
        /// </summary>
        public bool HasX
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1062" )]
            get
            {
                return x != null && !double.IsNaN(x.Value);
            }
        }

        /// <summary>
        /// Indicates whether the positions along the Y-axis has been set.
        /// </summary>
        public bool HasY
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1062" )]
            get
            {
                return y != null && !double.IsNaN(y.Value);
            }
        }

        /// <summary>
        /// Indicates whether the positions along the Z-axis has been set.
        /// </summary>
        public bool HasZ
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1062" )]
            get
            {
                return z != null && !double.IsNaN(z.Value);
            }
        }

        /// <summary>
        /// Indicates whether the positions along the rotation axis has been set.
        /// </summary>
        public bool HasR
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1062" )]
            get
            {
                return r != null && !double.IsNaN(r.Value);
            }
        }

        /// <summary>
        /// Indicates whether the positions along the tilt-alpha axis has been set.
        /// </summary>
        public bool HasAT
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1062" )]
            get
            {
                return at != null && !double.IsNaN(at.Value);
            }
        }

        /// <summary>
        /// Indicates whether the positions along the tilt-beta axis has been set.
        /// </summary>
        public bool HasBT
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1062" )]
            get
            {
                return bt != null && !double.IsNaN(bt.Value);
            }
        }

        /// <summary>
        /// Returns the set of any axes that have a value associated with them.
        /// </summary>
        public StageAxisMask AvailableAxes
        {
            get
            {
                var retval = default(StageAxisMask);
                if (HasX)
                {
                    retval |= StageAxisMask.X;
                }
                if (HasY)
                {
                    retval |= StageAxisMask.Y;
                }
                if (HasZ)
                {
                    retval |= StageAxisMask.Z;
                }
                if (HasR)
                {
                    retval |= StageAxisMask.R;
                }
                if (HasAT)
                {
                    retval |= StageAxisMask.AT;
                }
                if (HasBT)
                {
                    retval |= StageAxisMask.BT;
                }

                return retval;
            }
        }

        [SuppressMessage( "Microsoft.Design", "CA1062" )]
        public static Position Abs( Position position )
        {
            Position retval = new Position();

            if (position.HasX)
            {
                retval.x = new Length( Math.Abs( position.x.Value ) );
            }

            if (position.HasY)
            {
                retval.y = new Length( Math.Abs( position.y.Value ) );
            }

            if (position.HasZ)
            {
                retval.z = new Length( Math.Abs( position.z.Value ) );
            }

            if (position.HasR)
            {
                retval.r = position.r;
            }

            if (position.HasAT)
            {
                retval.at = position.at;
            }

            if (position.HasBT)
            {
                retval.bt = position.bt;
            }

            return retval;
        }

        [SuppressMessage( "Microsoft.Design", "CA1065" )]
        public override string ToString()
        {
            bool hasContent = false;
            bool hasValue;
            string retval = @"{";
            retval += GetConditionalNanometersText("x:", x, false, out hasContent);
            retval += GetConditionalNanometersText("y:", y, hasContent, out hasValue);
            hasContent |= hasValue;
            retval += GetConditionalNanometersText("z:", z, hasContent, out hasValue);
            hasContent |= hasValue;
            retval += GetConditionalAngleText("r:", r, hasContent, out hasValue);
            hasContent |= hasValue;
            retval += GetConditionalAngleText("at:", at, hasContent, out hasValue);
            hasContent |= hasValue;
            retval += GetConditionalAngleText("bt:", bt, hasContent, out hasValue);
            retval += "}";

            return retval;
        }

        private string GetConditionalNanometersText(string header, Length meters, bool useLeadingSpace, out bool hasValue)
        {
            string retval = string.Empty;
            hasValue = meters != null;

            if (hasValue)
            {
                if (useLeadingSpace)
                {
                    retval = @" ";
                }
                retval += header + GetNanometersText(meters.Value);
            }

            return retval;
        }

        private string GetConditionalAngleText(string header, Angle angle, bool useLeadingSpace, out bool hasValue)
        {
            string retval = string.Empty;
            hasValue = angle != null;

            if (hasValue)
            {
                if (useLeadingSpace)
                {
                    retval = @" ";
                }
                var roundVal = Math.Round(angle.Value, 6, MidpointRounding.AwayFromZero);
                retval += header + roundVal.ToString();
            }

            return retval;
        }

        private string GetNanometersText(double value)
        {
            string retval;
            double nmValue = Math.Round(value / 1e-9, MidpointRounding.AwayFromZero);

            if (Math.Abs(nmValue) >= 1000.0)
            {
                double microVal = Math.Truncate(nmValue / 1000.0);
                retval = microVal.ToString();

                double remaining = Math.Abs(nmValue % 1000.0);
                if (remaining > 0)
                {
                    retval += string.Format(@".{0:000}", remaining);
                }

                retval += @"e-6";
            }
            else
            {
                retval = nmValue.ToString();
                if (Math.Abs(nmValue) > double.Epsilon)
                {
                    retval += @"e-9";
                }
            }

            return retval;
        }

        private static Angle NormalizedAngle(Angle angle)
        {
            double val = ((double)angle) % (2.0 * Math.PI);
            if (val < 0)
            {
                val += (2.0 * Math.PI);
            }

            return new Angle(val);
        }
    }
}
