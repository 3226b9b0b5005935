/*
 * On click, sets LocalizationManager.CurrentLanguage to _Language, but only when HasLanguage
 * accepts that name.
 */
using UnityEngine;

namespace I2.Loc
{
    [AddComponentMenu("I2/Localization/SetLanguage")]
    public class SetLanguage : MonoBehaviour
    {
        public string _Language;

        void OnClick()
        {
            ApplyLanguage();
        }

        public void ApplyLanguage()
        {
            if (LocalizationManager.HasLanguage(_Language, true, true))
            {
                LocalizationManager.CurrentLanguage = _Language;
            }
        }
    }
}
