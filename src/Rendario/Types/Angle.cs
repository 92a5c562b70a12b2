/*
 * Holds an angle as a single readonly radian value. The degree constructor and GetValue convert
 * through π/180, and the implicit conversion to double yields radians. Equality and hashing use
 * that value, and the operators also accept null operands.
 */
using System;

namespace Rendario.Types
{
    /// <summary>
    /// An angle, kept in radians. Immutable; compared by value.
    /// </summary>
    [Serializable]
    public class Angle
    {
        /// <summary>
        /// Empty is zero radians, and all callers share this one instance because it never changes.
        /// </summary>
        public static readonly Angle Empty = new Angle();

        private readonly double value;

        public Angle()
        {
        }

        public Angle(double radians)
        {
            value = radians;
        }

        public Angle(double value, AngleUnit unit)
        {
            // Only Degrees is converted, for example 90 gives π/2 ≈ 1.5708, and any other unit is
            // taken as radians already.
            this.value = unit == AngleUnit.Degrees ? value * Math.PI / 180.0 : value;
        }

        /// <summary>
        /// Gets the angle in radians.
        /// </summary>
        public double Value
        {
            get { return value; }
        }

        public double GetValue(AngleUnit unit)
        {
            return unit == AngleUnit.Degrees ? value * 180.0 / Math.PI : value;
        }

        /// <summary>
        /// Converting a null Angle throws a NullReferenceException, because the field is read
        /// directly.
        /// </summary>
        public static implicit operator double(Angle angle)
        {
            return angle.value;
        }

        public static bool operator ==(Angle left, Angle right)
        {
            // The casts to object stop this operator from calling itself; two nulls compare equal,
            // and a single null compares unequal.
            if ((object)left == null)
                return (object)right == null;
            return left.Equals(right);
        }

        public static bool operator !=(Angle left, Angle right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            var other = obj as Angle;
            // The radian values are compared exactly, so angles built through different degree
            // conversions can differ by rounding.
            return (object)other != null && other.value == value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }
    }
}
