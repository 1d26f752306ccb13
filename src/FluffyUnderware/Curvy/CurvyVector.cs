/*
 * Extends the relative position with MaxDistance, which switches how it is validated. A value of
 * -1 means relative mode, clamping to 0..1; any other value means absolute mode, clamping to
 * 0..MaxDistance. Absolute, Relative and Validate(float) set the limit and revalidate at once.
 */
using System;
using UnityEngine;

namespace FluffyUnderware.Curvy
{
    [Serializable]
    public class CurvyVector : CurvyVectorRelative
    {
        public float MaxDistance;
        public CurvyVector() : base()
        {
            MaxDistance=-1;
        }
        /// <summary>
        /// Copies the raw fields without running validation.
        /// </summary>
        public CurvyVector(CurvyVector org)
        {
             MaxDistance=org.MaxDistance;
            m_Position=org.m_Position;
            m_Direction=org.m_Direction;
        }
        public CurvyVector(float position, int direction)
            : this(position, direction, -1)
        {
            
        }
        public CurvyVector(float position, int direction, float maxDistance)
        {
            // This is set before Position because the Position setter validates against it;
            // position 25 with maxDistance 50 stays 25.
            MaxDistance=maxDistance;
            Direction=direction;
            Position=position;
        }

        #region ### Public Methods ###
        public void Absolute(float maxDistance)
        {
            MaxDistance=maxDistance;
            Validate();
        }
        public void Relative()
        {
            MaxDistance=-1;
            Validate();
        }
        public void Validate(float maxDistance)
        {
            MaxDistance=maxDistance;
            Validate();
        }
        public override void Validate()
        {
            // Only exactly -1 selects relative clamping; a MaxDistance of 0 clamps every position
            // to 0.
            if (MaxDistance==-1)
                base.Validate();
            else
                m_Position=Mathf.Clamp(m_Position, 0, MaxDistance);
        }
        #endregion


    }
}
