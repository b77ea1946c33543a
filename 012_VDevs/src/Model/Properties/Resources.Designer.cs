namespace VDevs.Model.Properties
{
	/// <summary>
	/// A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources()
		{
		}

		/// <summary>
		/// Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VDevs.Model.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// Overrides the current thread's CurrentUICulture property for all
		/// resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		private static global::System.Drawing.Bitmap GetBitmap(string name)
		{
			object obj = ResourceManager.GetObject(name, resourceCulture);
			return ((global::System.Drawing.Bitmap)(obj));
		}

		internal static global::System.Drawing.Bitmap _1550DM { get { return GetBitmap("_1550DM"); } }
		internal static global::System.Drawing.Bitmap AppStartLogo { get { return GetBitmap("AppStartLogo"); } }
		internal static global::System.Drawing.Bitmap ASTRO_1310_Trans { get { return GetBitmap("ASTRO_1310_Trans"); } }
		internal static global::System.Drawing.Bitmap ASTRO_1550_Trans { get { return GetBitmap("ASTRO_1550_Trans"); } }
		internal static global::System.Drawing.Bitmap ASTRO_EDFA_2U { get { return GetBitmap("ASTRO_EDFA_2U"); } }
		internal static global::System.Drawing.Bitmap BraunTelecom_Trans { get { return GetBitmap("BraunTelecom_Trans"); } }
		internal static global::System.Drawing.Bitmap BraunTelecomOPswich { get { return GetBitmap("BraunTelecomOPswich"); } }
		internal static global::System.Drawing.Bitmap COtec1550EDFA { get { return GetBitmap("COtec1550EDFA"); } }
		internal static global::System.Drawing.Bitmap EDFA_HE { get { return GetBitmap("EDFA_HE"); } }
		internal static global::System.Drawing.Bitmap EDFABravenTelecom { get { return GetBitmap("EDFABravenTelecom"); } }
		internal static global::System.Drawing.Bitmap EDFABravenTelecom2U { get { return GetBitmap("EDFABravenTelecom2U"); } }
		internal static global::System.Drawing.Bitmap EDFAOcom { get { return GetBitmap("EDFAOcom"); } }
		internal static global::System.Drawing.Bitmap EOA1522 { get { return GetBitmap("EOA1522"); } }
		internal static global::System.Drawing.Bitmap guoanLogo { get { return GetBitmap("guoanLogo"); } }
		internal static global::System.Drawing.Bitmap homeGrp { get { return GetBitmap("homeGrp"); } }
		internal static global::System.Drawing.Bitmap homeGrpRed { get { return GetBitmap("homeGrpRed"); } }
		internal static global::System.Drawing.Bitmap homeGrpYellow { get { return GetBitmap("homeGrpYellow"); } }
		internal static global::System.Drawing.Bitmap JDS1G2 { get { return GetBitmap("JDS1G2"); } }
		internal static global::System.Drawing.Bitmap zalraliaEDFA { get { return GetBitmap("zalraliaEDFA"); } }
		internal static global::System.Drawing.Bitmap matte_white { get { return GetBitmap("matte_white"); } }
		internal static global::System.Drawing.Bitmap matte_whiteRed { get { return GetBitmap("matte_whiteRed"); } }
		internal static global::System.Drawing.Bitmap matte_whiteYellow { get { return GetBitmap("matte_whiteYellow"); } }
		internal static global::System.Drawing.Bitmap OCOM_logo { get { return GetBitmap("OCOM_logo"); } }
		internal static global::System.Drawing.Bitmap otecExternalTrans { get { return GetBitmap("otecExternalTrans"); } }
		internal static global::System.Drawing.Bitmap oteclogo { get { return GetBitmap("oteclogo"); } }
		internal static global::System.Drawing.Bitmap pc_online { get { return GetBitmap("pc_online"); } }
		internal static global::System.Drawing.Bitmap pc_onlineRed { get { return GetBitmap("pc_onlineRed"); } }
		internal static global::System.Drawing.Bitmap pc_onlineYellow { get { return GetBitmap("pc_onlineYellow"); } }
		internal static global::System.Drawing.Bitmap PrevailLogo { get { return GetBitmap("PrevailLogo"); } }
		internal static global::System.Drawing.Bitmap prevailtrans1550 { get { return GetBitmap("prevailtrans1550"); } }
		internal static global::System.Drawing.Bitmap rtn0r001 { get { return GetBitmap("rtn0r001"); } }
		internal static global::System.Drawing.Bitmap swicher { get { return GetBitmap("swicher"); } }
		internal static global::System.Drawing.Bitmap swicherRed { get { return GetBitmap("swicherRed"); } }
		internal static global::System.Drawing.Bitmap swicherYellow { get { return GetBitmap("swicherYellow"); } }
		internal static global::System.Drawing.Bitmap TransBravenTelecom { get { return GetBitmap("TransBravenTelecom"); } }
		internal static global::System.Drawing.Bitmap treeEDFA { get { return GetBitmap("treeEDFA"); } }
		internal static global::System.Drawing.Bitmap treeEDFAred { get { return GetBitmap("treeEDFAred"); } }
		internal static global::System.Drawing.Bitmap treeEDFAYellow { get { return GetBitmap("treeEDFAYellow"); } }
		internal static global::System.Drawing.Bitmap treeRece { get { return GetBitmap("treeRece"); } }
		internal static global::System.Drawing.Bitmap treeRecered { get { return GetBitmap("treeRecered"); } }
		internal static global::System.Drawing.Bitmap treeReceYellow { get { return GetBitmap("treeReceYellow"); } }
		internal static global::System.Drawing.Bitmap treeTrans { get { return GetBitmap("treeTrans"); } }
		internal static global::System.Drawing.Bitmap treeTransred { get { return GetBitmap("treeTransred"); } }
		internal static global::System.Drawing.Bitmap treeTransYellow { get { return GetBitmap("treeTransYellow"); } }
		internal static global::System.Drawing.Bitmap UVROR4 { get { return GetBitmap("UVROR4"); } }
	}
}
