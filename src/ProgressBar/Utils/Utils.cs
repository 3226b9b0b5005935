/*
 * Holds helper types for the progress bar. They are a serializable event for completion callbacks,
 * a min/max width pair, and a value-over-maximum holder that derives normalized and percent forms.
 */
using UnityEngine;
 
namespace ProgressBar.Utils
{
    /// <summary>
    /// Subclassing UnityEvent with Serializable lets Unity store and edit the callbacks on a
    /// component.
    /// </summary>
    [System.Serializable]
    public class OnCompleteEvent : UnityEngine.Events.UnityEvent { }

    public class FillerProperty
    {
        public float MaxWidth;
        public float MinWidth;
        public FillerProperty(float Min, float Max)
        {
            MinWidth = Min;
            MaxWidth = Max;
        }
    }

    public class ProgressValue
    {
        float m_Value = 0.0f;
        float m_MaxValue = 1.0f;

        public ProgressValue(float value, float MaxValue)
        {
            m_Value = value;
            m_MaxValue = MaxValue;
        }

        public void Set(float newValue)
        {
            m_Value = newValue;
        }

        public float AsFloat
        {
            get { return m_Value; }
        }

        public int AsInt
        {
            get { return (int)m_Value; }
        }

        public float Normalized
        {
            // For example, 30 over a maximum of 120 gives 0.25. A maximum of 0 gives infinity or
            // NaN under float division.
            get { return m_Value / m_MaxValue; }
        }

        public float PercentAsFloat
        {
            get { return Normalized * 100; }
        }

        public float PercentAsInt
        {
            // The percent is truncated toward zero but returned as a float; for example, 1 over 3
            // gives 33.
            get { return (int)PercentAsFloat; }
        }
    }
}
