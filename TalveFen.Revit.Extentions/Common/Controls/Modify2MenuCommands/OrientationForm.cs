using System;

namespace TalveFen.Revit.Extentions.Common.Controls.Modify2MenuCommands
{
    public class OrientationForm
    {
        /// <summary>
        /// Gives an enum value its caption: an ml code and the English text used when the code is
        /// not found.
        /// </summary>
        [AttributeUsage(AttributeTargets.Field)]
        public class LocalizedAttribute : Attribute
        {
            public LocalizedAttribute(string mlCode, string defaultValue)
            {
                MlCode = mlCode;
                DefaultValue = defaultValue;
            }

            public string MlCode { get; }

            public string DefaultValue { get; }
        }
    }
}
