/*
 * Holds the program's user-scoped settings. Each one is a typed property over the
 * ApplicationSettingsBase indexer, keyed by its own name, with its default given as text.
 * Settings.Default is the single shared, synchronized instance. Until a value is stored, reads
 * return the DefaultSettingValue text converted to the property's type; a setter only changes the
 * value in memory, and Save writes all values to the user's configuration. FrmSettings reads and
 * writes DefaultZ0 and StartModeSmithChart and shows MessageCharacterNotAllowed.
 */
using System.Configuration;
using System.Drawing;

namespace Smith_Chart
{
    /// <summary>
    /// The user settings of the program: reference impedance, colours, window places and messages.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that its indexer and Save can be used from more than
        /// one thread. The static initialiser creates it once per process.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Every caller goes through this one instance, so a value set in one window is visible in
        /// all others before it is saved.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The string in each indexer must match the property name exactly. The indexer looks the
        /// setting up by that name and throws SettingsPropertyNotFoundException if it doesn't
        /// match.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("50")]
        public double DefaultZ0
        {
            // The cast unboxes, so the stored object must be exactly a double. The default text
            // "50" is converted to the property type when it is first read.
            get { return (double)this["DefaultZ0"]; }
            set { this["DefaultZ0"] = value; }
        }

        /// <summary>
        /// Colour defaults are colour names, which are converted to Color values when first read.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("Blue")]
        public Color ColorYPlane
        {
            get { return (Color)this["ColorYPlane"]; }
            set { this["ColorYPlane"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("DarkBlue")]
        public Color ColorReferenceYCircle
        {
            get { return (Color)this["ColorReferenceYCircle"]; }
            set { this["ColorReferenceYCircle"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("Gray")]
        public Color ColorPolarDiagrammLines
        {
            get { return (Color)this["ColorPolarDiagrammLines"]; }
            set { this["ColorPolarDiagrammLines"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("Gray")]
        public Color ColorReturnLossGraphLines
        {
            get { return (Color)this["ColorReturnLossGraphLines"]; }
            set { this["ColorReturnLossGraphLines"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("Red")]
        public Color ColorReturnLossS11Line
        {
            get { return (Color)this["ColorReturnLossS11Line"]; }
            set { this["ColorReturnLossS11Line"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("Green")]
        public Color ColorReturnLossS22Line
        {
            get { return (Color)this["ColorReturnLossS22Line"]; }
            set { this["ColorReturnLossS22Line"] = value; }
        }

        /// <summary>
        /// Widths are floats, so the default text "1" becomes 1.0f and the getter's cast must be to
        /// float.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("1")]
        public float WidthReturnLossS11
        {
            get { return (float)this["WidthReturnLossS11"]; }
            set { this["WidthReturnLossS11"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("1")]
        public float WidthReturnLossS22
        {
            get { return (float)this["WidthReturnLossS22"]; }
            set { this["WidthReturnLossS22"] = value; }
        }

        /// <summary>
        /// Size defaults are written as "width, height", so "75, 23" gives a size of 75 × 23.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("75, 23")]
        public Size SizeButtonOk
        {
            get { return (Size)this["SizeButtonOk"]; }
            set { this["SizeButtonOk"] = value; }
        }

        /// <summary>
        /// Window positions are stored as separate X and Y integers, each defaulting to 0.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int S11WindowPositionX
        {
            get { return (int)this["S11WindowPositionX"]; }
            set { this["S11WindowPositionX"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int S11WindowPositionY
        {
            get { return (int)this["S11WindowPositionY"]; }
            set { this["S11WindowPositionY"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int S12WindowPositionX
        {
            get { return (int)this["S12WindowPositionX"]; }
            set { this["S12WindowPositionX"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int S12WindowPositionY
        {
            get { return (int)this["S12WindowPositionY"]; }
            set { this["S12WindowPositionY"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int S21WindowPositionX
        {
            get { return (int)this["S21WindowPositionX"]; }
            set { this["S21WindowPositionX"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int S21WindowPositionY
        {
            get { return (int)this["S21WindowPositionY"]; }
            set { this["S21WindowPositionY"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int S22WindowPositionX
        {
            get { return (int)this["S22WindowPositionX"]; }
            set { this["S22WindowPositionX"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int S22WindowPositionY
        {
            get { return (int)this["S22WindowPositionY"]; }
            set { this["S22WindowPositionY"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int InfoWindowPositionX
        {
            get { return (int)this["InfoWindowPositionX"]; }
            set { this["InfoWindowPositionX"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int InfoWindowPositionY
        {
            get { return (int)this["InfoWindowPositionY"]; }
            set { this["InfoWindowPositionY"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int ReturnLossWindowPositionX
        {
            get { return (int)this["ReturnLossWindowPositionX"]; }
            set { this["ReturnLossWindowPositionX"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int ReturnLossWindowPositionY
        {
            get { return (int)this["ReturnLossWindowPositionY"]; }
            set { this["ReturnLossWindowPositionY"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int DataPointsOverviewX
        {
            get { return (int)this["DataPointsOverviewX"]; }
            set { this["DataPointsOverviewX"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int DataPointsOverviewY
        {
            get { return (int)this["DataPointsOverviewY"]; }
            set { this["DataPointsOverviewY"] = value; }
        }

        /// <summary>
        /// The default "0, 0" gives Size.Empty until a size is stored.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("0, 0")]
        public Size SizeDataPointsOverview
        {
            get { return (Size)this["SizeDataPointsOverview"]; }
            set { this["SizeDataPointsOverview"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int CirclesOverviewX
        {
            get { return (int)this["CirclesOverviewX"]; }
            set { this["CirclesOverviewX"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int CirclesOverviewY
        {
            get { return (int)this["CirclesOverviewY"]; }
            set { this["CirclesOverviewY"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0, 0")]
        public Size SizeCirclesOverview
        {
            get { return (Size)this["SizeCirclesOverview"]; }
            set { this["SizeCirclesOverview"] = value; }
        }

        /// <summary>
        /// Message texts are settings too, so each can be changed in the user's configuration.
        /// FrmSettings shows this one when it rejects Z0.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("Character not allowed.")]
        public string MessageCharacterNotAllowed
        {
            get { return (string)this["MessageCharacterNotAllowed"]; }
            set { this["MessageCharacterNotAllowed"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("The field must contain a value.")]
        public string MessageFieldMustContainAValue
        {
            get { return (string)this["MessageFieldMustContainAValue"]; }
            set { this["MessageFieldMustContainAValue"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("The start datapoint can't be changed.")]
        public string MessageStartDPCantBeChanged
        {
            get { return (string)this["MessageStartDPCantBeChanged"]; }
            set { this["MessageStartDPCantBeChanged"] = value; }
        }

        /// <summary>
        /// FrmSettings writes this together with the CSettings start-mode switch, just before
        /// saving.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool StartModeSmithChart
        {
            get { return (bool)this["StartModeSmithChart"]; }
            set { this["StartModeSmithChart"] = value; }
        }

        /// <summary>
        /// Sets every setting to its value before saving: Mono writes a setting still at its
        /// default as an empty value.
        /// </summary>
        public override void Save()
        {
            // Properties lists every setting declared in this class.
            foreach (SettingsProperty property in this.Properties)
            {
                // The read returns the stored value or, if there is none, the converted default.
                // Writing it back leaves the value unchanged but marks it as set, which makes
                // base.Save write it out.
                this[property.Name] = this[property.Name];
            }
            // base.Save writes the user-scoped values to the user's configuration file.
            base.Save();
        }
    }
}
