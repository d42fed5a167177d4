namespace Autodesk.Civil.AeccExportToDwgDgn.Source
{
	using Autodesk.Civil.AeccUiMgd;

	/// <summary>
	/// To stop the progress bar appearing when call ObjectExploder::ExplodeSurface.
	/// Reset it after call ExplodeSurface.
	/// </summary>
	class DisableSurfaceProgressStatusBar
	{
		/// <summary>
		/// Remembers whether the status bar was on before disabling, so Reset only turns back on
		/// what this instance turned off.
		/// </summary>
		private bool _original_enabled;
		/// <summary>
		/// Disables as a side effect of construction; call Reset once the surface explode is done,
		/// or the status bar stays off.
		/// </summary>
		public DisableSurfaceProgressStatusBar()
		{
			DoDisable();
		}

		private void DoDisable()
		{
			_original_enabled = ObjectExploder.IsSurfaceProgressStatusBarEnabled();
			if(_original_enabled)
			{
				ObjectExploder.SetSurfaceProgressStatusBarEnabled(false);
			}
		}
		public void Reset()
		{
		   	if(_original_enabled)
			{
				ObjectExploder.SetSurfaceProgressStatusBarEnabled(true);
			}
		}
	}
}
