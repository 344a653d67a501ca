/*
 * Stores the settings for a timed screen capture: how many seconds to wait and which
 * ScreenCaptureType to use. Writes through the DelayedSeconds setter go through ClampInt with the
 * bounds 0 and 90 from Constants. CopyFrom uses the property setters, while Reset writes the
 * fields directly.
 */
namespace minoTec.Interface
{
	/// <summary>
	/// 延时截图功能的配置数据
	/// </summary>
	public class DelayedCaptureSettings
	{
		/// <summary>
		/// 截图前等待的秒数
		/// </summary>
		private int _delayedSeconds = Constants.DefaultDelayedCaptureInSeconds;

		/// <summary>
		/// 截图类型
		/// </summary>
		private ScreenCaptureType _captureType = ScreenCaptureType.Region;

		/// <summary>
		/// 获取或设置截图前等待的秒数
		/// </summary>
		public int DelayedSeconds
		{
			get
			{
				return _delayedSeconds;
			}
			set
			{
				_delayedSeconds = value;

				// The value is stored first and then passed by ref to ClampInt together with
				// Constants.MinDelayedCaptureInSeconds (0) and MaxDelayedCaptureInSeconds (90).
				UtilValueRange.ClampInt(ref _delayedSeconds, Constants.MinDelayedCaptureInSeconds, Constants.MaxDelayedCaptureInSeconds);
			}
		}
		/// <summary>
		/// 获取或设置截图类型
		/// </summary>
		public ScreenCaptureType CaptureType
		{
			get
			{
				return _captureType;
			}
			set
			{
				_captureType = value;
			}
		}

		/// <summary>
		/// 从参数对象引入数据参数值
		/// </summary>
		/// <param name="data">数据对象</param>
		public void CopyFrom(DelayedCaptureSettings data)
		{
			if (data != null)
			{
				this.DelayedSeconds = data.DelayedSeconds;
				this.CaptureType = data.CaptureType;
			}
		}

		/// <summary>
		/// 复位处理
		/// </summary>
		public void Reset()
		{
			// Reset bypasses the setter, which works here only because the default of 12 seconds
			// already lies between 0 and 90.
			_delayedSeconds = Constants.DefaultDelayedCaptureInSeconds;
			_captureType = ScreenCaptureType.Region;
		}
	}
}
