using System;

namespace MovieMaker.Translation
{
    /// <summary>
    /// Marks a string property that TranslationViewModel fills with the label under Key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class TranslationAttribute : Attribute
    {
        public TranslationAttribute(string key = null)
        {
            Key = key;
        }

        /// <summary>
        /// The label's key in Languages/en-US.json.
        /// </summary>
        public string Key { get; set; }
    }
}
