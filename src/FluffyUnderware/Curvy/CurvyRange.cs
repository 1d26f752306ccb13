/*
 * Describes a From..To span along a path in one of three modes. Validate keeps From non-negative
 * and never lets To fall below From. It caps both ends at 1 in Relative and NonLinear modes, or
 * caps To at MaxDistance in Absolute mode. The static factories build and validate in one step,
 * while the constructors store values unchecked. Equality compares the mode and approximately
 * equal ends, ignoring MaxDistance.
 */
using UnityEngine;


namespace FluffyUnderware.Curvy
{
    [System.Serializable]
    public class CurvyRange
    {
        public RangeMode Mode;
        public float From;
        public float To;
        /// <summary>
        /// Read only in Absolute mode; it stays 0 until Validate(float) or direct assignment sets
        /// it.
        /// </summary>
        public float MaxDistance;

        
        public CurvyRange()
        {
            Mode=RangeMode.Relative;
            From=0;
            To=1;
        }
        public CurvyRange(RangeMode mode, float from, float to)
        {
            Mode=mode;
            From=from;
            To=to;
        }
        /// <summary>
        /// Length of the range
        /// </summary>
        public float Length { get { return To-From; } }

        #region ### Static Constructors ###
        public static CurvyRange Relative(float from, float to)
        {
            CurvyRange r=new CurvyRange(RangeMode.Relative, from, to);
            r.Validate();
            return r;
        }
        public static CurvyRange Absolute(float from, float to)
        {
            CurvyRange r=new CurvyRange(RangeMode.Absolute, from, to);
            r.Validate();
            return r;
        }
        public static CurvyRange NonLinear(float from, float to)
        {
            CurvyRange r=new CurvyRange(RangeMode.NonLinear, from, to);
            r.Validate();
            return r;
        }
        #endregion

        #region ### Public Methods ###
        /// <summary>
        /// Validates From and to (use Absolute with MaxDistance, relative otherwise)
        /// </summary>
        /// <param name="maxDistance">Position (maxDistance)</param>
        public void Validate(float maxDistance)
        {
            MaxDistance=maxDistance;
            Validate();
        }

        /// <summary>
        /// Validates From and to 
        /// </summary>
        public void Validate()
        {
            // In Absolute mode From has no upper cap; with MaxDistance 10, From 12 and To 15, To
            // drops to 10 and is then raised to 12.
            if (From < 0)
                From=0;

            if (Mode==RangeMode.Absolute)
            {
                if (To>MaxDistance)
                    To=MaxDistance;
            }
            else
            {
                // For example, Relative 0.5..1.4 becomes 0.5..1, and 1.2..1.5 becomes 1..1.
                if (From > 1)
                    From=1;
                if (To > 1)
                    To=1;
            }
            // Runs last so it compares the already clamped ends.
            if (To < From)
                To=From;
        }
        /// <summary>
        /// Returns false for null or a non-CurvyRange; otherwise it defers to the typed overload.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
                
            CurvyRange cmp=obj as CurvyRange;
            if (cmp==null)
                return false;
            return Equals(cmp);
        }
        public bool Equals(CurvyRange with)
        {
            // Approximately allows for float rounding, and MaxDistance is not compared.
            return Mode == with.Mode && Mathf.Approximately(From, with.From) && Mathf.Approximately(To, with.To);

        }
        public override int GetHashCode()
        {
            // Only Mode is hashed: Equals compares From and To approximately, so ranges that are
            // equal may differ in their exact ends.
            return Mode.GetHashCode();
        }
        #endregion

        #region ### Enums ###
        /// <summary>
        /// The explicit numbers matter because Unity stores serialized enums by their integer
        /// value.
        /// </summary>
        public enum RangeMode { Relative = 0, Absolute = 1, NonLinear = 2 }
        #endregion
    }
}
