/*
 * Supplies translated captions for the export limitation notice and one bindable flag,
 * RegistIsEnable, which starts true. Nothing in the class changes the flag, so only outside code
 * or a two-way binding can turn it off.
 */
using MovieMaker.Models.Base;
using MovieMaker.Models.Model;
using MovieMaker.MVVM;
using System.Windows;

namespace MovieMaker.RegistModule.ViewModels
{
    public class ExportInfoVM : MovieMaker.Translation.TranslationViewModel
    {
        #region TranslationPropertys
        [MovieMaker.Translation.Translation("ExportInfoView_Export_Limitation")]
        public string Export_Limitation { get;private set; }
        [MovieMaker.Translation.Translation("ExportInfoView_Free_Edition_Limit")]
        public string Free_Edition_Limit_Name { get; private set; }
        [MovieMaker.Translation.Translation("ExportInfoView_Purchase_To_Unlock")]
        public string Purchase_To_Unlock_Name { get; private set; }
        [MovieMaker.Translation.Translation("Common_Upgrade")]
        public string Upgrade_Name { get; private set; }
        #endregion

        /// <summary>
        /// Starts true, unlike the flag of the same name in OffineRegisterVM, which starts false.
        /// </summary>
        private bool _RegistIsEnable = true;

        public bool RegistIsEnable
        {
            get { return _RegistIsEnable; }
            set
            {
                SetProperty(ref _RegistIsEnable, value, nameof(RegistIsEnable));
            }
        }
    }
}
