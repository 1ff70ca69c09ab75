/*
 * Markup extension that resolves a localized string by Key when the XAML loads, optionally
 * appending Postfix and upper-casing the result. The text is produced once in ProvideValue, so
 * later culture changes do not update it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Ac.Mui;
using Localization = Ac.Mui.Localization;
using TalveFen.Wpf.Common;

namespace TalveFen.Wpf.Controls.Converters
{
    public class TranslateExtension : MarkupExtension
    {
        private string _key;
        
        private string _defaultValue;
        
        [ConstructorArgument("defaultValue")]
        public string DefaultValue
        {
            get
            {
                return _defaultValue;
            }
            set
            {
                _defaultValue = value;
            }
        }
        
        private string _postfix = "";
        
        public TranslateExtension()
        {
        }

        public TranslateExtension(string key, string defaultValue)
        {
            _key = key;
            _defaultValue = defaultValue;
        }
        
        [ConstructorArgument("key")]
        public string Key
        {
            get
            {
                return this._key;
            }
            set
            {
                this._key = value;
            }
        }

        [ConstructorArgument("postfix")]
        public string Postfix
        {
            get { return this._postfix; }
            set { _postfix = value; }
        }

        public bool ToUpper { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // With DefaultValue set, the two-argument lookup is used; otherwise the key-only
            // overload is. For example Key "Save", DefaultValue "Save", Postfix ":" gives "Save:",
            // and with ToUpper it becomes "SAVE:". Postfix starts as "", so it adds nothing when
            // unset.
            string text = this._defaultValue != null ? (Localization.GetString(this._key, this._defaultValue) + _postfix) : (Localization.GetString(this._key) + _postfix);

            if (this.ToUpper)
            {
                // The parameterless ToUpper uses the current culture's casing rules.
                text = text.ToUpper();
            }
            
            return text;
        }
    }
}
