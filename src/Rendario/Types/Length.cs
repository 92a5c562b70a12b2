/*
 * Holds a length as a single readonly value in meters, converting millimeters and micrometers on
 * construction. The arithmetic operators return new instances, and the comparison operators and
 * equality compare the meter values. Only == and != accept null operands.
 */
using System;

namespace Rendario.Types
{
    /// <summary>
    /// A length, kept in meters. Immutable; compared by value.
    /// </summary>
    [Serializable]
    public class Length
    {
        /// <summary>
        /// Empty is zero meters, and it is shared because a Length never changes.
        /// </summary>
        public static readonly Length Empty = new Length();

        private readonly double value;

        public Length()
        {
        }

        public Length(double meters)
        {
            value = meters;
        }

        public Length(double value, LinearUnit unit)
        {
            // The value is divided by the unit's count per meter, so 50 Micrometers becomes 50 /
            // 1e6 = 5e-5 m.
            this.value = value / UnitsPerMeter(unit);
        }

        /// <summary>
        /// Gets the length in meters.
        /// </summary>
        public double Value
        {
            get { return value; }
        }

        /// <summary>
        /// Gets the stored value, which is in meters.
        /// </summary>
        public double RawValue
        {
            // RawValue returns the same meter field as Value.
            get { return value; }
        }

        private static double UnitsPerMeter(LinearUnit unit)
        {
            // Meters, and any unit not listed here, give a factor of 1, so the number is taken as
            // meters.
            switch (unit)
            {
                case LinearUnit.Millimeters:
                    return 1e3;
                case LinearUnit.Micrometers:
                    return 1e6;
                default:
                    return 1.0;
            }
        }

        #region operators
        /// <summary>
        /// These operators read both operands' fields directly, so a null operand throws, and each
        /// result is a new Length.
        /// </summary>
        public static Length operator +(Length left, Length right)
        {
            return new Length(left.value + right.value);
        }

        public static Length operator -(Length left, Length right)
        {
            return new Length(left.value - right.value);
        }

        /// <summary>
        /// Scaling multiplies the meters, so 2 mm times 3 gives 0.006 m.
        /// </summary>
        public static Length operator *(Length length, double factor)
        {
            return new Length(length.value * factor);
        }

        public static Length operator /(Length length, double divisor)
        {
            return new Length(length.value / divisor);
        }

        /// <summary>
        /// The ordering operators have no null handling, unlike == and !=.
        /// </summary>
        public static bool operator <(Length left, Length right)
        {
            return left.value < right.value;
        }

        public static bool operator >(Length left, Length right)
        {
            return left.value > right.value;
        }

        public static bool operator <=(Length left, Length right)
        {
            return left.value <= right.value;
        }

        public static bool operator >=(Length left, Length right)
        {
            return left.value >= right.value;
        }

        public static bool operator ==(Length left, Length right)
        {
            // The casts to object keep this operator from recursing; two nulls compare equal, and
            // one null compares unequal.
            if ((object)left == null)
                return (object)right == null;
            return left.Equals(right);
        }

        public static bool operator !=(Length left, Length right)
        {
            return !(left == right);
        }
        #endregion

        public override bool Equals(object obj)
        {
            var other = obj as Length;
            // The meter values are compared exactly, so lengths built from different units can
            // differ by rounding.
            return (object)other != null && other.value == value;
        }

        public override int GetHashCode()
        {
            // The hash comes from the same double that Equals compares, so equal lengths hash
            // alike.
            return value.GetHashCode();
        }
    }
}
