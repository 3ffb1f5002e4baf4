/*
 * Supplies translated texts for the free limitation title, the free edition and unlock messages,
 * and the upgrade and keep-trying labels. It also holds a RegistIsEnable flag that raises change
 * notification through SetProperty.
 */
using MovieMaker.Translation;

namespace MovieMaker.RegistModule.ViewModels
{
    /// <summary>
    /// 時限功能VM
    /// </summary>
    public class TimeLimitVM : TranslationViewModel
    {
        #region Translation

        /// <summary>
        /// Free Limitation
        /// </summary>
        [Translation(Key = "TimeLimitView_Free_Limitation_Title")]       
        public string Free_Limitation_Title_Name { get; private set; }

        /// <summary>
        /// Free_Edition_Message
        /// </summary>
        [Translation(Key = "TimeLimitView_Free_Edition_Message")]       
        public string Free_Edition_Message_Name { get; private set; }

        /// <summary>
        /// Unlock_Message
        /// </summary>
        [Translation(Key = "TimeLimitView_Unlock_Message")]       
        public string Unlock_Message_Name { get; private set; }

        /// <summary>
        /// Upgrade_Name
        /// </summary>
        [Translation(Key = "Common_Upgrade")]        
        public string Upgrade_Name { get; private set; }

        /// <summary>
        /// Keep_Trying_Name
        /// </summary>
        [Translation(Key = "TimeLimitView_Keep_Trying")]       
        public string Keep_Trying_Name { get; private set; }
        #endregion
        /// <summary>
        /// Starts true, unlike the flag of the same name in RegisterVM, so it reads as enabled
        /// until code sets it to false.
        /// </summary>
        private bool _RegistIsEnable = true;
        /// <summary>
        /// 是否可以點擊啟動系統
        /// </summary>
        public bool RegistIsEnable
        {
            get
            {
                
                return _RegistIsEnable;
            }
            set
            {
                SetProperty(ref _RegistIsEnable, value);
            }
        }
    }
}
