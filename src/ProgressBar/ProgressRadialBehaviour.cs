/*
 * Shows a radial fill that eases toward a target. The target m_Value stays in 0..1 and is set in
 * percent through Value, IncrementValue or DecrementValue. Each frame, Update moves
 * TransitoryValue toward the target by ProgressSpeed times the frame time, clamps it, and draws it
 * to the Image fill and the optional text. When the shown value reaches 1 and TriggerOnComplete is
 * set, the OnCompleteMethods event fires.
 */
using UnityEngine;
using UnityEngine.UI;
using ProgressBar.Utils;

namespace ProgressBar
{
    [RequireComponent(typeof(UnityEngine.UI.Image))]
    public class ProgressRadialBehaviour : MonoBehaviour, IIncrementable, IDecrementable
    {
        Image m_Fill;
        float m_Value = 0.0f;
        public float Value
        {
            // Returns the target as a whole percent; for example, 0.456 becomes 46.
            get { return Mathf.Round(m_Value * 100); }
            set { SetFillerSizeAsPercentage(value); }
        }

        public float TransitoryValue { get; private set; }

        [SerializeField]
        Text m_AttachedText;

        /// <summary>
        /// Exact comparison; it holds only after a clamp has set the value to 1.
        /// </summary>
        public bool isDone { get { return m_Value == 1; } }
        /// <summary>
        /// Pause here means the shown value has caught up with the target.
        /// </summary>
        public bool isPaused { get { return TransitoryValue == m_Value; } }

        public float ProgressSpeed;

        public bool TriggerOnComplete = false;

        [SerializeField]
        OnCompleteEvent OnCompleteMethods;

        // Use this for initialization
        void Start()
        {
            m_Fill = GetComponent<Image>();
            // Start zeroes the target, so a Value assigned before Start is lost.
            m_Value = 0;
            SetFillerSize(m_Value);
        }


        // Update is called once per frame
        void Update()
        {
            if (TransitoryValue != m_Value)
            {
                var diff = m_Value - TransitoryValue;
                if (diff > 0)
                {
                    // For example, with speed 0.5 and a frame time of 0.02, the value moves 0.01
                    // per frame. Snapping to the target stops it from overshooting.
                    TransitoryValue += ProgressSpeed * Time.deltaTime;
                    if (TransitoryValue >= m_Value)
                    {
                        TransitoryValue = m_Value;
                    }
                }
                else if (diff < 0)
                {
                    TransitoryValue -= ProgressSpeed * Time.deltaTime;
                    if (TransitoryValue <= m_Value)
                    {
                        TransitoryValue = m_Value;
                    }
                }

                if (TransitoryValue >= 1)
                {
                    TransitoryValue = 1;
                }
                else if (TransitoryValue < 0)
                {
                    TransitoryValue = 0;
                }

                SetFillerSize(TransitoryValue);

                // This block only runs while the shown value differs from the target, so the event
                // fires once, on the frame the value snaps to 1.
                if (TriggerOnComplete && isPaused && isDone)
                {
                    OnComplete();
                }
            }
        }

        public void SetFillerSize(float fill)
        {
            if (m_AttachedText)
            {
                // For example, a fill of 0.333 displays as "33 %".
                m_AttachedText.text = Mathf.RoundToInt(fill * 100) + " %";
            }

            m_Fill.fillAmount = fill;
        }

        /// <summary>
        /// Only the target changes here; Update animates toward it. For example, 150 clamps to 1
        /// and -20 clamps to 0.
        /// </summary>
        public void SetFillerSizeAsPercentage(float Percent)
        {
            m_Value = Percent / 100;
            if (m_Value < 0)
            {
                m_Value = 0;
            }
            else if (m_Value > 1)
            {
                m_Value = 1;
            }
        }

        public void OnComplete()
        {
            OnCompleteMethods.Invoke();
        }

        public void IncrementValue(float inc)
        {
            // inc is in percent points; 10 adds 0.1, and the result is capped at 1.
            m_Value += inc / 100;
            if (m_Value > 1)
            {
                m_Value = 1;
            }
        }

        public void DecrementValue(float dec)
        {
            m_Value -= dec / 100;
            if (m_Value < 0)
            {
                m_Value = 0;
            }
        }
    }
}
