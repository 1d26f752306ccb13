/*
 * Holds a serializable position along a path and a travel direction that is always +1 or -1. The
 * Position setter runs the virtual Validate only when the value changes. Here Validate clamps the
 * position to 0..1, and subclasses can replace that limit. The copy constructor copies the raw
 * fields without validating them.
 */
using UnityEngine;
namespace FluffyUnderware.Curvy
{
    [System.Serializable]
    public class CurvyVectorRelative
    {
        [SerializeField]
        internal float m_Position;
        [SerializeField]
        internal int m_Direction=1;

        public CurvyVectorRelative()
        {
        }
        public CurvyVectorRelative(CurvyVectorRelative org)
        {
            m_Position=org.m_Position;
            m_Direction=org.m_Direction;
        }
        public CurvyVectorRelative(float position, int direction)
        {
            Direction=direction;
            Position=position;
        }

        /// <summary>
        /// The Position
        /// </summary>
        public float Position
        {
            get { return m_Position; }
            set
            {
                // Assigning the same value skips validation, so an out-of-range stored value
                // remains until it changes or Validate is called.
                if (m_Position!=value)
                {
                    m_Position=value;
                    Validate();
                }
            }
        }

        /// <summary>
        /// Direction
        /// </summary>
        public int Direction
        {
            get { return m_Direction; }
            set
            {
                if (value!=m_Direction)
                {
                    // Any positive value becomes 1, and zero or any negative value becomes -1; for
                    // example 5 gives 1 and 0 gives -1.
                    if (value>0)
                        m_Direction=1;
                    else
                        m_Direction=-1;
                }
            }
        }
        #region ### Public Methods ###

        /// <summary>
        /// Forces position to be validated based on the mode
        /// </summary>
        public virtual void Validate()
        {
            // For example, 1.3 becomes 1 and -0.2 becomes 0.
            m_Position=Mathf.Clamp01(m_Position);
        }
        #endregion
    }
}
