using System;

namespace BRATALIA.Itconfig.Library.WizardDialog
{
	/// <summary>
	/// Each member is a separate bit, so buttons combine with |. For example, Back | Next | Help is
	/// 0x13.
	/// </summary>
	[Flags()]
	enum WizardButtons :int
	{
		/// <summary>
		/// Back Button
		/// </summary>
		Back               = 0x0001,

		/// <summary>
		/// Next Button 
		/// </summary>
		Next               = 0x0002,

		/// <summary>
		/// Finish Button
		/// </summary>
		Finish             = 0x0004,

		/// <summary>
		/// Disabled Finish Button
		/// </summary>
		DisabledFinish     = 0x0008,

		/// <summary>
		/// Help Button
		/// </summary>
		Help               = 0x0010,
		
	}
}
