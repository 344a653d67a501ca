using System;
using System.Security.Cryptography;
using System.Drawing;

namespace minoTec.Interface
{
	/// <summary>
	/// 常用常量定义
	/// </summary>
	public class Constants
	{
		#region 数值常量

		/// <summary>
		/// 最小值
		/// </summary>
		public const double VerySmallValue = 0.000000000000001;
		/// <summary>
		/// 最小角度值 0.00001
		/// </summary>
		public const double VerySmallAngle = 0.00001;
		/// <summary>
		/// 图像缩小显示的缺省比例
		/// </summary>
		public const float DefaultZoomOutFactor = 0.5F;

		/// <summary>
		/// 图像放大显示的缺省比例
		/// </summary>
		public const float DefaultZoomInFactor = 2.0F;

		/// <summary>
		/// 图像放大显示时增加或减少图像显示率比例
		/// </summary>
		public const float IncreaseZoomInFactor = 1.2F;
		/// <summary>
		/// 图像放大显示时增加或减少图像显示率比例
		/// </summary>
		public const float DecreaseZoomInFactor = 0.8F;

		/// <summary>
		/// 最大图像放大显示比例限制 100:1
		/// </summary>
		public const double MaxZoomInFactor = 100.0;

		/// <summary>
		/// 最小图像放大显示比例限制 0.01:1
		/// </summary>
		public const double MinZoomInFactor = 0.01;

		/// <summary>
		/// 最小波动尺寸
		/// </summary>
		public const double MinWaveSize = 0.000001;

		/// <summary>
		/// 缺省显示基本形状的标准宽度
		/// </summary>
		public const double DefaultShapeWidth = 120.0;
		/// <summary>
		/// 缺省显示基本形状的标准高度
		/// </summary>
		public const double DefaultShapeHeight = 90.0;
		
		/// <summary>
		/// 缺省显示小图标的宽度
		/// </summary>
		public const int DefaultIconWidth = 16;

		/// <summary>
		/// 缺省显示小图标的高度
		/// </summary>
		public const int DefaultIconHeight = 16;

		/// <summary>
		/// 缺省参考线留边
		/// </summary>
		public const int DefaultGuideLineMargin = 20;
		/// <summary>
		/// 缺省边框长和宽的最小值
		/// </summary>
		public const int MinBoundaryBoxSize = 20;

		/// <summary>
		/// 缺省数字格式
		/// </summary>
		public const int DefaultDecimal = 2;

		/// <summary>
		/// 用于坐标显示的缺省数字格式
		/// </summary>
		public const int DefaultDecimalForSpatialData = 4;

        /// <summary>
        /// Lower bound for margin values; together with DefaultMaxMargin it gives a symmetric range
        /// of 20000 units around zero, so a margin may also be negative.
        /// </summary>
        public const int DefaultMinMargin = -10000;

        /// <summary>
        /// Upper bound for margin values, the mirror of DefaultMinMargin; keep the two symmetric if
        /// either is changed.
        /// </summary>
        public const int DefaultMaxMargin = 10000;

        /// <summary>
        /// Anchor offsets share the same symmetric range as margins, from -10000 to 10000.
        /// </summary>
        public const int MinAnchorOffset = -10000;
        public const int MaxAnchorOffset = 10000;

		/// <summary>
		/// 阴影图缺省的留空宽度
		/// </summary>
		public const int DefaultShapeShadowMargin = 5;

		/// <summary>
		/// 缺省阴影尺寸
		/// </summary>
		public const int DefaultShadowSize = 100;

		/// <summary>
		/// 缺省阴影尺寸范围
		/// </summary>
		public const int MinShadowSize = 10;
		/// <summary>
		/// 缺省阴影尺寸范围
		/// </summary>
		public const int MaxShadowSize = 500;

		/// <summary>
		/// 缺省阴影模糊
		/// </summary>
		public const int DefaultShadowBlur = 0;

		/// <summary>
		/// 缺省阴影模糊范围
		/// </summary>
		public const int MinShadowBlur = 0;
		/// <summary>
		/// 缺省阴影模糊范围
		/// </summary>
		public const int MaxShadowBlur = 100;

		/// <summary>
		/// 阴影角度缺省值，假设右上角方向为光源方向。阴影会出现在相反方向上。
		/// </summary>
		public const double DefaultShadowAngle = 45;

		/// <summary>
		/// 阴影位移缺省值。
		/// </summary>
		public const double DefaultShadowOffset = 5;

		/// <summary>
		/// 发光图缺省的留空宽度
		/// </summary>
		public const int DefaultShapeGlowMargin = 5;

		/// <summary>
		/// 缺省光晕范围
		/// </summary>
		public const int DefaultGlowThickness = 8;
		/// <summary>
		/// 缺省光晕范围限制
		/// </summary>
		public const int MinGlowThickness = 0;
		/// <summary>
		/// 缺省光晕范围限制
		/// </summary>
		public const int MaxGlowThickness = 100;

		/// <summary>
		/// 缺省柔和效果大小
		/// </summary>
		public const int DefaultGlowBlur = 20;
		/// <summary>
		/// 缺省柔和效果大小限制
		/// </summary>
		public const int MinGlowBlur = 0;
		/// <summary>
		/// 缺省柔和效果大小限制
		/// </summary>
		public const int MaxGlowBlur = 100;

		/// <summary>
		/// 缺省光晕颜色
		/// </summary>
        public static int DefaultGlowColor = 0x1dc7f4;

		/// <summary>
		/// 图形尺寸上限
		/// </summary>
		public const double MaxShapeSize = 10000000.0;

        /// <summary>
        /// 缺省分割线初始位置
        /// </summary>
        public const double DefaultSplitStartPos = 0.5;

        /// <summary>
        /// 图像填充缺省缩放比例。
        /// </summary>
        public const double ImageFillZoomFactorDefault = 100;

        /// <summary>
        /// 图像填充缩放比例最小值
        /// </summary>
        public const double ImageFillZoomFactorMin = 1;

        /// <summary>
        /// 图像填充缩放比例最大值
        /// </summary>
        public const double ImageFillZoomFactorMax = 1000;

		/// <summary>
		/// 导出的图像缩放比例
		/// </summary>
		public const int DefaultExportImageZoomFactor = 100;

		/// <summary>
		/// 导出的图像缩放比例范围限制
		/// </summary>
		public const int MinExportImageZoomFactor = 1;

		/// <summary>
		/// 导出的图像缩放比例范围限制
		/// </summary>
		public const int MaxExportImageZoomFactor = 10000;

        /// <summary>
        /// 缺省文本字体名
        /// </summary>
        public const string DefaultFontName = "Arial";

        /// <summary>
        /// 标准文本字体名
        /// </summary>
        public const string StandardFontName = "Microsoft Sans Serif";

        /// <summary>
        /// 标准文本字体大小。
        /// </summary>
        public const double StandardFontSize = 8.25;

		/// <summary>
		/// 缺省文本字体大小
		/// </summary>
		public const int DefaultFontSize = 12;

		/// <summary>
		/// 缺省线宽
		/// </summary>
		public const double DefaultLineThickness = 1.0;

		/// <summary>
		/// 缺省跟踪线高度
		/// </summary>
		public const double DefaultTrackLineHeight = 10.0;

		/// <summary>
		/// 缺省跟踪线偏移量。
		/// </summary>
		public const double DefaultTrackLineOffset = 5.0;

        /// <summary>
        /// 缺省跟踪线间距
        /// </summary>
        public const double DefaultTrackLineSpacing = 10.0;

		/// <summary>
		/// 缺省标记高度
		/// </summary>
		public const double DefaultMarkerHeight = 10.0;

		/// <summary>
		/// 缺省标记宽度
		/// </summary>
		public const double DefaultMarkerWidth = 10.0;

		/// <summary>
		/// 缺省标记偏移量。
		/// </summary>
		public const double DefaultMarkerOffset = 5.0;

        /// <summary>
        /// 缺省标记间距
        /// </summary>
        public const double DefaultMarkerSpacing = 20.0;

		/// <summary>
		/// 缺省标注尖端尺寸
		/// </summary>
		public const int DefaultCalloutTipSize = -20;

		/// <summary>
		/// 旋转把手距离
		/// </summary>
		public const int RotationPointDist = 30;

		/// <summary>
		/// 缺省选区是否限制在图像边界框内
		/// 图像控件中，始终限制。
		/// </summary>
		public const bool DefaultKeepPixelCellInBoundary = true;

		/// <summary>
		/// 缺省特殊符号字体名
		/// </summary>
		public const string DefaultSpecialCharSymbolFontName = "Arial";

		/// <summary>
		/// 缺省特殊符号字体大小
		/// </summary>
		public const float DefaultSpecialCharSymbolFontSize = 18.0F;

		/// <summary>
		/// 缺省水印字体大小
		/// </summary>
		public const int DefaultWatermarkFontSize = 24;
		/// <summary>
		/// 采样2值曲线的最大粗细
		/// </summary>
		public const double MaxSampleLineThickness = 24.0;

		/// <summary>
		/// 屏幕放大镜缺省像素大小
		/// </summary>
		public const int DefaultScreenMagnifierPixelSize = 10;

        /// <summary>
        /// 屏幕放大镜最大像素大小
        /// </summary>
        public const int MaxScreenMagnifierPixelSize = 36;

		/// <summary>
		/// 屏幕放大镜最小像素大小
		/// </summary>
		public const int MinScreenMagnifierPixelSize = 4;

		/// <summary>
		/// 屏幕放大时每次增加的递增量
		/// </summary>
		public const int ScreenMagnifierPixelSizeIncrement = 2;

		/// <summary>
		/// 缺省延时截图的秒数。
		/// </summary>
		public const int DefaultDelayedCaptureInSeconds = 12;

		/// <summary>
		/// 延时截图的最小秒数
		/// </summary>
		public const int MinDelayedCaptureInSeconds = 0;

		/// <summary>
		/// 延时截图的最大秒数
		/// </summary>
		public const int MaxDelayedCaptureInSeconds = 90;

		/// <summary>
		/// 缺省对话框最小化显示的时间。以毫秒为单位。
		/// </summary>
		public const int DefaultDialogMinimizedTime = 400;

		/// <summary>
		/// 对话框最小化显示的时间最小值。
		/// </summary>
		public const int MinDialogMinimizedTime = 200;

		/// <summary>
		/// 对话框最小化显示的时间最大值。
		/// </summary>
		public const int MaxDialogMinimizedTime = 2000;

		/// <summary>
		/// 缺省固定区域宽度
		/// </summary>
		public const int DefaultFixedRegionWidth = 400;

		/// <summary>
		/// 缺省固定区域高度
		/// </summary>
		public const int DefaultFixedRegionHeight = 300;

		/// <summary>
		/// 新建窗口相对左上角的偏移
		/// </summary>
		public const int DefauleNewWindowXOffset = 40;
		/// <summary>
		/// 新建窗口相对左上角的偏移
		/// </summary>
		public const int DefauleNewWindowYOffset = 40;

		/// <summary>
		/// 1弧度等于多少度
		/// </summary>
		public const double DegreePerRadian = 180 / Math.PI;

		/// <summary>
		/// 1度等于多少弧度。
		/// </summary>
		public const double RadianPerDegree = Math.PI / 180;

        /// <summary>
        /// 自动根据文件名、计算机的区域设置决定
        /// </summary>
        public const string AutoDetectCulture = "auto";

        /// <summary>
        /// 缺省新图像的名字
        /// </summary>
        public const string DefaultNewImageName = "Untitled";

        /// <summary>
        /// 缺省打印页边距
        /// </summary>
        public const float DefaultPrintPageMargin = 0.0F;

        /// <summary>
        /// 缺省粘贴到图形的图像边距
        /// </summary>
        public const float DefaultShapeAsPicMargin = 8.0F;

        /// <summary>
        /// 缺省输出图像分辨率。每英寸点数。
        /// </summary>
        public const int DefaultDPI = 96;

        /// <summary>
        /// 图像比例尺设置的最小距离
        /// </summary>
        public const double MinLengthScaleDistance = 1;

        #endregion

        #region 字符串常量

		/// <summary>
		/// 软件程序名。供外部程序窗口定位。如果这个名字改变，getFlashScreen.dll中相应的窗口名也需要改变。
		/// 两者需要一样。
		/// </summary>
        public static string AppName = "minoTec";
		/// <summary>
		/// 日志文件存放的目录
		/// </summary>
        public static string Path_Log = "Log";

		/// <summary>
		/// 程序数据存放目录名
		/// </summary>
        public static string Path_AppData = "AppData";

		/// <summary>
		/// 临时图片目录名
		/// </summary>
        public static string Path_TempImage = "TempImage";

		/// <summary>
		/// 在线更新所存放的目录
		/// </summary>
        public static string Path_Updates = "Updates";

        /// <summary>
        /// 支持微软Office文档目录名
        /// </summary>
        public static string Path_Office = "Office";

		/// <summary>
		/// 字符串常量值“true”
		/// </summary>
		public const string ValueTrue = "True";

		/// <summary>
		/// 字符串常量值“false”
		/// </summary>
		public const string ValueFalse = "False";

        /// <summary>
        /// Media Player中使用的值。
        /// </summary>
        public const string ValueOn = "On";

        /// <summary>
        /// VLC中使用的值。
        /// </summary>
        public const string ValueYes = "Yes";

		/// <summary>
		/// 媒体文件播放选项中，参数的缺省值。
		/// </summary>
		public const string DefaultParameterValue = "true";

        /// <summary>
        /// 字符串常量 属性设置窗口
        /// </summary>
        public const string Dialog_Properties = "Dialog_Properties";

        /// <summary>
        /// 字符串常量 图像信息窗口
        /// </summary>
        public const string Dialog_ImageInfo = "Dialog_ImageInfo";

        /// <summary>
        /// 字符串常量 画布设置窗口
        /// </summary>
        public const string Dialog_ConfigCanvas = "Dialog_ConfigCanvas";

        /// <summary>
        /// 字符串常量 图像分割窗口
        /// </summary>        
        public const string Dialog_SliceImage = "Dialog_SliceImage";

        /// <summary>
        /// 字符串常量 图像导出窗口
        /// </summary>        
        public const string Dialog_ExportImage = "Dialog_ExportImage";

        /// <summary>
        /// 字符串常量 FTP窗口
        /// </summary>        
        public const string Dialog_FtpImage = "Dialog_FtpImage";

        /// <summary>
        /// 字符串常量 用户定义工具条项窗口
        /// </summary>        
        public const string Dialog_CustomToolItems = "Dialog_CustomToolItems";

        /// <summary>
        /// 字符串常量 导航窗口
        /// </summary>        
        public const string Dialog_Map = "Dialog_Map";

        /// <summary>
        /// 字符串常量 亮度对比度窗口
        /// </summary>
        public const string Dialog_ImageBrightnessContrast = "Dialog_ImageBrightnessContrast";

        /// <summary>
        /// 字符串常量 饱和度色调窗口
        /// </summary>
        public const string Dialog_ImageHueSaturation = "Dialog_ImageHueSaturation";

        /// <summary>
        /// 字符串常量 浮雕窗口
        /// </summary>        
        public const string Dialog_ImageEmboss = "Dialog_ImageEmboss";

        /// <summary>
        /// 字符串常量 阴影对话框
        /// </summary>
        public const string Dialog_EffectsShadow = "Dialog_EffectsShadow";

        /// <summary>
        /// 字符串常量 柔光对话框
        /// </summary>        
        public const string Dialog_EffectsGlow = "Dialog_EffectsGlow";

        /// <summary>
        /// 字符串常量 局部扭曲对话框
        /// </summary>        
        public const string Dialog_EffectsWavyLine = "Dialog_WavyLine";

        /// <summary>
        /// 字符串常量 恢复快照窗口
        /// </summary>        
        public const string Dialog_RestoreSnapshot = "Dialog_RestoreSnapshot";

        /// <summary>
        /// 字符串常量 选项窗口
        /// </summary>        
        public const string Dialog_Options = "Dialog_Options";

        /// <summary>
        /// 字符串常量 选择形状窗口
        /// </summary>        
        public const string Dialog_ChooseShape = "Dialog_ChooseShape";

        /// <summary>
        /// 字符串常量 选择特殊字符窗口
        /// </summary>        
        public const string Dialog_ChooseSpecialCharSymbol = "Dialog_ChooseSpecialCharSymbol";

        /// <summary>
        /// 字符串常量 水印管理窗口
        /// </summary>        
        public const string Dialog_ManageWatermarks = "Dialog_ManageWatermarks";

        /// <summary>
        /// 字符串常量 图像水印窗口
        /// </summary>        
        public const string Dialog_WatermarkForCurrentImage = "Dialog_WatermarkForCurrentImage";

        /// <summary>
        /// 字符串常量 批量添加水印窗口
        /// </summary>        
        public const string Dialog_BatchWatermark = "Dialog_BatchWatermark";

        /// <summary>
        /// 字符串常量 批量图像格式转换对话框
        /// </summary>
        public const string Dialog_BatchImageConversion = "Dialog_BatchImageConversion";

        /// <summary>
        /// 字符串常量 数字初始值窗口
        /// </summary>        
        public const string Dialog_ConfigNumberStamps = "Dialog_ConfigNumberStamps";

        /// <summary>
        /// 字符串常量 字母初始值窗口
        /// </summary>        
        public const string Dialog_ConfigLetterStamps = "Dialog_ConfigLetterStamps";

        /// <summary>
        /// 字符串常量 形状测量窗口
        /// </summary>        
        public const string Dialog_ShapeMeasurement = "Dialog_ShapeMeasurement";

        /// <summary>
        /// 字符串常量 颜色面板窗口
        /// </summary>        
        public const string Dialog_ColorPalettes = "Dialog_ColorPalettes";

        /// <summary>
        /// 字符串常量 文本搜索窗口
        /// </summary>        
        public const string Dialog_FindTextInFiles = "Dialog_FindTextInFiles";

        /// <summary>
        /// 字符串常量 编辑线型窗口
        /// </summary>        
        public const string Dialog_EditLineStyle = "Dialog_EditLineStyle";

        /// <summary>
        /// 字符串常量 替换颜色窗口
        /// </summary>        
        public const string Dialog_ReplaceColors = "Dialog_ReplaceColors";

        /// <summary>
        /// 字符串常量 复制图像区域窗口
        /// </summary>        
        public const string MsgBox_CopyImageRegion = "MsgBox_CopyImageRegion";

        /// <summary>
        /// 字符串常量 屏幕颜色拾取器窗口
        /// </summary>        
        public const string MsgBox_ScreenColorPicker = "MsgBox_ScreenColorPicker";

        /// <summary>
        /// 字符串常量 屏幕距离测量窗口
        /// </summary>        
        public const string MsgBox_ScreenDistanceMeasurer = "MsgBox_ScreenDistanceMeasurer";

        /// <summary>
        /// 字符串常量 屏幕量角器窗口
        /// </summary>        
        public const string MsgBox_ScreenProtractor = "MsgBox_ScreenProtractor";

		/// <summary>
		/// 屏幕截图功能全局快捷键设置窗口。
		/// </summary>
		public const string MsgBox_ScreenCaptureGlobalHotkeys = "MsgBox_ScreenCaptureGlobalHotkeys";

		/// <summary>
		/// 字符串常量 图像比例尺设置窗口
		/// </summary>        
		public const string MsgBox_SetImageLengthScale = "MsgBox_SetImageLengthScale";

		/// <summary>
		/// 字符串常量 图像距离测量窗口
		/// </summary>        
		public const string MsgBox_MeasureDistance = "MsgBox_MeasureDistance";

		/// <summary>
		/// 字符串常量 图像面积测量窗口
		/// </summary>        
		public const string MsgBox_MeasureArea = "MsgBox_MeasureArea";

		/// <summary>
		/// 字符串常量 简化截屏的屏幕拾颜器
		/// </summary>        
		public const string MsgBox_SimpleScreenColorPicker = "MsgBox_SimpleScreenColorPicker";

		/// <summary>
		/// 字符串常量 图秀的网址
		/// </summary>
		public const string WebUrl_minoTec = "http://www.vendor.example";

		/// <summary>
		/// 字符串常量 下载图秀的网址
		/// </summary>
		public const string WebUrl_Download = "http://www.vendor.example/download";

		/// <summary>
		/// 字符串常量 网址协议头http
		/// </summary>
		public const string HttpProtocol = "http://";

		/// <summary>
		/// 字符串常量 安全的网址协议头https
		/// </summary>
		public const string HttpsProtocol = "https://";

		/// <summary>
		/// 缺省的外部程序参数
		/// </summary>
		public const string Default_ExternalAppParams = "\"<%F>\"";

		/// <summary>
		/// 外部程序命令行参数中，若包含有字符串“<%F>”，则会将数据文件全路径名替换到指定位置。
		/// </summary>
		public const string TextVariable_ExternalAppParams = "<%F>";

		/// <summary>
		/// 文本变量“UserName”
		/// </summary>
		public const string TextVariable_UserName = "<%UserName%>";
		/// <summary>
		/// 文本变量“DomainName”
		/// </summary>
		public const string TextVariable_DomainName = "<%DomainName%>";
		/// <summary>
		/// 文本变量“MachineName”
		/// </summary>
		public const string TextVariable_MachineName = "<%MachineName%>";
		/// <summary>
		/// 文本变量“ImageName”
		/// </summary>
		public const string TextVariable_ImageName = "<%ImageName%>";
		/// <summary>
		/// 文本变量“ImageSize”
		/// </summary>
		public const string TextVariable_ImageSize = "<%ImageSize%>";
		/// <summary>
		/// 文本变量“CurrentDate”
		/// </summary>
		public const string TextVariable_CurrentDate = "<%CurrentDate%>";
		/// <summary>
		/// 文本变量“CurrentTime”
		/// </summary>
		public const string TextVariable_CurrentTime = "<%CurrentTime%>";
		/// <summary>
		/// 文本变量“CurrentDateTime”
		/// </summary>
		public const string TextVariable_CurrentDateTime = "<%CurrentDateTime%>";

		/// <summary>
		/// 文本变量文本前缀
		/// </summary>
		public const string TextVariablePrefix = "<%";
		/// <summary>
		/// 文本变量文本后缀
		/// </summary>
		public const string TextVariableAppendix = "%>";

		/// <summary>
		/// HTML元素img
		/// </summary>
		public const string HtmlImgTag = "<img";

		/// <summary>
		/// HTML元素html
		/// </summary>
		public const string HtmlTag = "<html>";

		/// <summary>
		/// HTML属性src
		/// </summary>
		public const string HtmlAttrSrc = "src";

		#endregion

		#region 缺省参数设置

		/// <summary>
		/// JPEG图像存储时的最小质量等级。
		/// </summary>
		public const int MinJpegQuality = 0;

		/// <summary>
		/// JPEG图像存储时的最大质量等级。
		/// </summary>
		public const int MaxJpegQuality = 100;

        /// <summary>
        /// JPEG图像存储时的质量等级。
        /// </summary>
        public const int DefaultJpegQuality = 95;

        /// <summary>
        /// 新建图像的缺省宽度
        /// </summary>
        public const int DefaultNewImageWidth = 640;

        /// <summary>
        /// 新建图像的缺省高度
        /// </summary>
        public const int DefaultNewImageHeight = 480;

		/// <summary>
		/// 图像微量滚动的步长
		/// </summary>
		public const int MicroScrollImagePace = 5;

		/// <summary>
		/// 小地图窗口缺省的图像最大宽度
		/// </summary>
		public const int PreviewImageMaxWidth = 640;

		/// <summary>
		/// 小地图窗口缺省的图像最大高度
		/// </summary>
		public const int PreviewImageMaxHeight = 480;

		/// <summary>
		/// 图秀形状剪贴板格式
		/// </summary>
		public const string ClipboardShapesDataName = "minoTec_ShapesData";

		/// <summary>
		/// 缺省输出文件名后缀
		/// </summary>
		public const string DefaultExportFileAppendix = "_New";

		/// <summary>
		/// 数据文件后缀名
		/// </summary>
		public const string DataFileAppendix = "_data.xml";

		/// <summary>
		/// 实线
		/// </summary>
		public const string PredefinedLineDash_Solid = "Solid";
		/// <summary>
		/// 线段
		/// </summary>
		public const string PredefinedLineDash_Dash = "Dash";
		/// <summary>
		/// 小点
		/// </summary>
		public const string PredefinedLineDash_Dot = "Dot";
		/// <summary>
		/// 短链
		/// </summary>
		public const string PredefinedLineDash_DashDot = "DashDot";
		/// <summary>
		/// 双短链
		/// </summary>
		public const string PredefinedLineDash_DashDotDot = "DashDotDot";

		/// <summary>
		/// 线条类型：纯色
		/// </summary>
		public const string OutlineType_Color = "Color";

		/// <summary>
		/// 填充类型：纯色
		/// </summary>
		public const string FillType_Color = "Color";

		/// <summary>
		/// 轮廓线条的虚线模式的偏移量范围。
		/// </summary>
		public const double MinDash_Offset = -1000;

		/// <summary>
		/// 轮廓线条的虚线模式的偏移量范围。
		/// </summary>
		public const double MaxDash_Offset = 1000;

		/// <summary>
		/// 缺省的虚线模式。
		/// </summary>
		public const string DefaultDashPattern = "4 4";

		/// <summary>
		/// 缺省分组名
		/// </summary>
		public const string DefaultGroupName = "Default";

		/// <summary>
		/// 缺省的列表项目高度
		/// </summary>
		public const int DefaultBasicLineItemHeight = 28;

		/// <summary>
		/// 缺省浮雕效果灰度值。
		/// </summary>
		public const int DefaultEmbossGreyLevel = 160;

		/// <summary>
		/// 缺省浮雕效果强度。
		/// </summary>
		public const int DefaultEmbossStrength = 10;

		/// <summary>
		/// 缺省浮雕效果光照角度。
		/// </summary>
		public const double DefaultEmbossAngle = 45.0;

		/// <summary>
		/// 浮雕强度范围最小值。
		/// </summary>
		public const int MinEmbossStrength = 0;

		/// <summary>
		/// 浮雕强度范围最大值。
		/// </summary>
		public const int MaxEmbossStrength = 100;

		/// <summary>
		/// 角度制最大角度值
		/// </summary>
		public const double MaxAngleInDegree = 360.0;

		/// <summary>
		/// 角度制最小角度值
		/// </summary>
		public const double MinAngleInDegree = 0.0;

		/// <summary>
		/// 缺省水印透明度
		/// </summary>
		public const int DefaultWatermarkAlpha = 128;

		/// <summary>
		/// 水印缩放比例最小值
		/// </summary>
		public const double MinWatermarkZoomFactor = 0.1;

		/// <summary>
		/// 水印缩放比例最大值
		/// </summary>
		public const double MaxWatermarkZoomFactor = 1.0;

		/// <summary>
		/// 菜单缺省高度
		/// </summary>
		public const int DefaultMenuItemHeight = 24;

		/// <summary>
		/// 自动编号文字标记的数量
		/// </summary>
		public const int DefaultAutoNumberDigits = 5;

		/// <summary>
		/// 自动编号文字标记的数量最小值
		/// </summary>
		public const int MinAutoNumberDigits = 3;

		/// <summary>
		/// 自动编号文字标记的数量最大值
		/// </summary>
		public const int MaxAutoNumberDigits = 12;

		/// <summary>
		/// 文件菜单下最近打开的文件名列表的最大长度。
		/// </summary>
		public const int MaxRecentFileCount = 10;

		/// <summary>
		/// 默认的过期天数
		/// </summary>
		public const int DefaultOutdatedDays = 2;

		/// <summary>
		/// 工具条字体列表中，置顶必要组中的最近夹中，允许的最多字体个数
		/// </summary>
		public const int MaxRecentFontCount = 10;

		/// <summary>
		/// 文件内容查找History的最大允许数目。
		/// </summary>
		public const int MaxTextSearchHistoryCount = 12;

		/// <summary>
		/// 文件内容替换History的最大允许数目。
		/// </summary>
		public const int MaxTextReplaceHistoryCount = 12;

		/// <summary>
		/// 中性语言地区码
		/// </summary>
		public const string NeutralLanguageCode = "en";

		/// <summary>
		/// 任务栏图标上移动的超时（毫秒）
		/// </summary>
		public const int NotifyIconTimeout = 2000;

		/// <summary>
		/// 缺省文件流读写缓冲区大小
		/// </summary>
		public const int DefaultIOBufferSize = 0x4000;

		/// <summary>
		/// 蜂巢八边形位置
		/// </summary>
		public const double DefaultOctagonPosition = 0.29289321881345254079;

		/// <summary>
		/// 蜂巢六边形位置
		/// </summary>
		public const double DefaultHexagonPosition = 0.25;

		/// <summary>
		/// 高分辨率屏幕开始的视觉宽度。
		/// </summary>
		public const double HighResolutionThreshold = 3;

		/// <summary>
		/// 低分辨率屏幕开始的视觉宽度。
		/// </summary>
		public const double LowResolutionThreshold = 0.3;

		/// <summary>
		/// 米
		/// </summary>
		public const string UnitNameMeter = "Meter";

		/// <summary>
		/// 千米
		/// </summary>
		public const string UnitNameKilometer = "Kilometer";

		/// <summary>
		/// 分米
		/// </summary>
		public const string UnitNameDecimeter = "Decimeter";

		/// <summary>
		/// 厘米
		/// </summary>
		public const string UnitNameCentimeter = "Centimeter";

		/// <summary>
		/// 毫米
		/// </summary>
		public const string UnitNameMillimeter = "Millimeter";

		/// <summary>
		/// 微米
		/// </summary>
		public const string UnitNameMicrometer = "Micrometer";

		/// <summary>
		/// 纳米
		/// </summary>
		public const string UnitNameNanometer = "Nanometer";

		/// <summary>
		/// 皮米
		/// </summary>
		public const string UnitNamePicometer = "Picometer";

		/// <summary>
		/// 更小单位
		/// </summary>
		public const string UnitNameFemtometer = "Femtometer";

		/// <summary>
		/// 英尺
		/// </summary>
		public const string UnitNameFoot = "Foot";

		/// <summary>
		/// 英里
		/// </summary>
		public const string UnitNameMile = "Mile";

		/// <summary>
		/// 英寸
		/// </summary>
		public const string UnitNameInch = "Inch";

		/// <summary>
		/// 码
		/// </summary>
		public const string UnitNameYard = "Yard";

		/// <summary>
		/// 米
		/// </summary>
		public const double UnitMultiplierMeter = 1;

		/// <summary>
		/// 千米
		/// </summary>
		public const double UnitMultiplierKilometer = 1000;

		/// <summary>
		/// 分米
		/// </summary>
		public const double UnitMultiplierDecimeter = 0.1;

		/// <summary>
		/// 厘米
		/// </summary>
		public const double UnitMultiplierCentimeter = 0.01;

		/// <summary>
		/// 毫米
		/// </summary>
		public const double UnitMultiplierMillimeter = 0.001;

		/// <summary>
		/// 微米
		/// </summary>
		public const double UnitMultiplierMicrometer = 0.000001;

		/// <summary>
		/// 纳米
		/// </summary>
		public const double UnitMultiplierNanometer = 0.000000001;

		/// <summary>
		/// 皮米
		/// </summary>
		public const double UnitMultiplierPicometer = 0.000000000001;

		/// <summary>
		/// 更小的单位
		/// </summary>
		public const double UnitMultiplierFemtometer = 0.000000000000001;

		/// <summary>
		/// 英尺
		/// </summary>
		public const double UnitMultiplierFoot = 0.3048;

		/// <summary>
		/// 英里
		/// </summary>
		public const double UnitMultiplierMile = 1609.344;

		/// <summary>
		/// 英寸
		/// </summary>
		public const double UnitMultiplierInch = 0.0254;

		/// <summary>
		/// 码
		/// </summary>
		public const double UnitMultiplierYard = 0.9144;

        /// <summary>
        /// 度符号
        /// </summary>
        public const char DegreeSymbol = '°';

        #endregion

        #region 缺省预定义图形

        /// <summary>
        /// 缺省直线1
        /// </summary>
        public const string IrregularLine1 = "IrregularLine1";

        /// <summary>
        /// 缺省直线2
        /// </summary>
        public const string IrregularLine2 = "IrregularLine2";

        /// <summary>
        /// 缺省斜线
        /// </summary>
        public const string SlashLine = "SlashLine";

		#endregion

		#region 列表框项目装饰常量

		/// <summary>
		/// 缺省项目符号字符集。
		/// </summary>
		public const string DefaultBulletSymbolFont = "Wingdings";

		/// <summary>
		/// 缺省项目符号字符
		/// </summary>
		public const char DefaultBulletSymbolChar = 'l';

		/// <summary>
		/// 缺省项目符号文本间距
		/// </summary>
		public const int DefaultBulletSpacing = 5;

        /// <summary>
        /// 缺省编号列表文本间距
        /// </summary>
        public const int DefaultNumberedListSpacing = 5;

		/// <summary>
		/// 最大项目符号缩放比例
		/// </summary>
		public const double MaxBulletSizeFactor = 1000;

        /// <summary>
        /// 最小项目符号缩放比例
        /// </summary>
		public const double MinBulletSizeFactor = 10;

        /// <summary>
        /// 缺省项目符号缩放比例
        /// </summary>
		public const double DefaultBulletSizeFactor = 100;

		#endregion

		#region 存储常量

		/// <summary>
		/// XML MIME类型
		/// </summary>
		public const string ContentType_Xml = "application/xml";
		/// <summary>
		/// JPEG MIME类型
		/// </summary>
		public const string ContentType_Jpeg = "image/jpeg";
		/// <summary>
		/// PNG MIME类型
		/// </summary>
		public const string ContentType_Png = "image/png";
		/// <summary>
		/// GIF MIME类型
		/// </summary>
		public const string ContentType_Gif = "image/gif";
		/// <summary>
		/// TIFF MIME类型
		/// </summary>
		public const string ContentType_Tif = "image/tiff";
		/// <summary>
		/// BMP MIME类型
		/// </summary>
		public const string ContentType_Bmp = "image/bmp";
		/// <summary>
		/// Text MIME类型
		/// </summary>
		public const string ContentType_Txt = "text/plain";
		/// <summary>
		/// 泛用二进制数据
		/// </summary>
		public const string ContentType_Bin = "application/octet-stream";

		#endregion

		#region 颜色属性

		/// <summary>
		/// 标准显示的暗色
		/// </summary>
		public static int DefaultForegroundColor = 0x000000;

		/// <summary>
		/// 缺省的填充色
		/// </summary>
		public static int DefaultFillColor = 0xffffff;

		/// <summary>
		/// 缺省背景色
		/// </summary>
		public static int DefaultBGColor = 0xffffff;

		/// <summary>
		/// 缺省的遮蔽颜色
		/// </summary>
		public static uint DefaultMaskColor = 0xc4000000;

		/// <summary>
		/// 标准的背景色
		/// </summary>
		public static System.Drawing.Color DefaultBackgroundColor = System.Drawing.Color.White;

		/// <summary>
		/// 缺省高亮显示的形状的框颜色
		/// </summary>
		public static System.Drawing.Color DefaultHighLightedItemFrameColor = System.Drawing.Color.FromArgb(51, 153, 255);

		/// <summary>
		/// 缺省高亮显示的形状的颜色
		/// </summary>
		public static System.Drawing.Color DefaultHighLightedItemColor = System.Drawing.Color.FromArgb(196, 225, 255);

		/// <summary>
		/// 缺省的选择框粗线颜色
		/// </summary>
		public static System.Drawing.Color DefaultSelectionRectFrameColor = System.Drawing.Color.FromArgb(255, 0, 0);

		/// <summary>
		/// 缺省的选择框填充色
		/// </summary>
		public static System.Drawing.Color DefaultSelectionRectColor = System.Drawing.Color.FromArgb(128, 255, 102, 0);

		/// <summary>
		/// 缺省预览图形的填充色
		/// </summary>
		public static System.Drawing.Color DefaultCreationFillColor = System.Drawing.Color.FromArgb(108, 254, 186, 10);

		/// <summary>
		/// 缺省预览图形的线条颜色
		/// </summary>
		public static System.Drawing.Color DefaultCreationLineColor = System.Drawing.Color.FromArgb(254, 80, 0);

		/// <summary>
		/// 缺省在图像放大镜上标记出高亮显示图像区域的用色
		/// </summary>
		public static System.Drawing.Color DefaultHighLightColorOnImageMagnifier = System.Drawing.Color.FromArgb(236, 90, 76);

		/// <summary>
		/// 屏幕颜色拾取器的缺省参考线色
		/// </summary>
		public static System.Drawing.Color DefaultCrossLineColor = System.Drawing.Color.FromArgb(0, 122, 204);

		/// <summary>
		/// 曝光被高亮显示的点的颜色
		/// </summary>
		public static System.Drawing.Color DefaultHighLightDrawing = System.Drawing.Color.FromArgb(255, 102, 0);

		/// <summary>
		/// 缺省曝光登照片高亮剪切覆盖色
		/// </summary>
		public static System.Drawing.Color DefaultHighLightCutOffColor = System.Drawing.Color.FromArgb(128, 0, 0, 0);

		/// <summary>
		/// 缺省信息提示框背景色
		/// </summary>
		public static System.Drawing.Color DefaultInfoBoxBackgroundColor = System.Drawing.Color.FromArgb(218, 52, 52, 52);

		/// <summary>
		/// 缺省信息提示框字体色
		/// </summary>
		public static System.Drawing.Color DefaultInfoBoxTextColor = System.Drawing.Color.White;

		/// <summary>
		/// 一般意义上，代表采样数据的折线图的线条色
		/// </summary>
		public static System.Drawing.Color DefaultSampleLineColor = System.Drawing.Color.FromArgb(26, 106, 171);

		/// <summary>
		/// 工具条项目背景底色
		/// </summary>
		public static System.Drawing.Color PredefinedItemBGColor = System.Drawing.Color.LightYellow;

		/// <summary>
		/// 一般工具条项目的缺省背景色
		/// </summary>
        public static System.Drawing.Color DefaultItemBGColor = System.Drawing.Color.White;

		/// <summary>
		/// 缺省的系统事先定义好的项目符号值的颜色
		/// </summary>
		public static System.Drawing.Color SystemBulletItemColor = System.Drawing.Color.Green;
		/// <summary>
		/// 缺省的系统事先定义好的编号列表项目号码的颜色
		/// </summary>
		public static System.Drawing.Color SystemNumberItemColor = System.Drawing.Color.Green;

		/// <summary>
		/// 缺省的面积测量的填充色
		/// </summary>
		public static System.Drawing.Color DefaultMeasureAreaFillColor = System.Drawing.Color.FromArgb(0x69, 0x00, 0x00, 0xff);

		/// <summary>
		/// 缺省的面积测量的边线颜色
		/// </summary>
		public static System.Drawing.Color DefaultMeasureAreaBorderColor = System.Drawing.Color.FromArgb(0xff, 0xff, 0x80, 0x00);

        /// <summary>
        /// 缺省的阴影的颜色。
        /// </summary>
        public static System.Drawing.Color DefaultShadowColor = System.Drawing.Color.FromArgb(185, Color.Black);

        /// <summary>
        /// 缺省的文字高亮色。
        /// </summary>
        public static Color DefaultHighlighterColor = Color.Yellow;

		#endregion

		#region 图形形状定义

		/// <summary>
		/// 缺省箭头2底部弯曲点的位置。
		/// </summary>
		public static double DefaultBlockArrowHead2BaseCurvePointPosition = 0.2;

		/// <summary>
		/// 缺省块状箭头头部宽度
		/// </summary>
		public static double DefaultBlockArrowHeadWidth = 0.3;

		/// <summary>
		/// 缺省块状箭头底部宽度
		/// </summary>
		public static double DefaultBlockArrowBaseWidth = 0.5;

		/// <summary>
		/// 缺省平面箭头头部宽度
		/// </summary>
		public static double DefaultFlatArrowHeadWidth1 = 0.38;

		/// <summary>
		/// 缺省平面箭头头部宽度
		/// </summary>
		public static double DefaultFlatArrowHeadWidth2 = 0.32;

		/// <summary>
		/// 缺省平面箭头底部高度
		/// </summary>
		public static double DefaultFlatArrowBaseWidth = 0.24;

		/// <summary>
		/// 缺省块状箭头长度
		/// </summary>
		public static double DefaultBlockArrowLength = 0.4;

		/// <summary>
		/// 缺省块状箭头宽度
		/// </summary>
		public static double DefaultBlockArrowWidth = 0.4;

		/// <summary>
		/// 块状箭头尖端的位置百分比
		/// </summary>
		public static double DefaultBlockArrowTipPosition = 0.5;

		/// <summary>
		/// 缺省弧起始角度
		/// </summary>
		public static double DefaultArcStartAngle = 0;

		/// <summary>
		/// 缺省弧扫掠角度
		/// </summary>
		public static double DefaultArcSweepAngle = 270;

		/// <summary>
		/// 缺省块状弧起始角度
		/// </summary>
		public static double DefaultBlockArcStartAngle = 180;

		/// <summary>
		/// 缺省块状弧扫掠角度
		/// </summary>
		public static double DefaultBlockArcSweepAngle = 270;

		/// <summary>
		/// 缺省内部弧尺寸比例
		/// </summary>
		public static double DefaultInnerArcSizeFactor = 0.5;

		/// <summary>
		/// 缺省弦起始角度
		/// </summary>
		public static double DefaultChordStartAngle = 40;

		/// <summary>
		/// 缺省弦扫掠角度
		/// </summary>
		public static double DefaultChordSweepAngle = 200;

		/// <summary>
		/// 绘制角度时的缺省半径
		/// </summary>
		public static double DefaultAngleRadiusForDrawing = 40;

		/// <summary>
		/// 缺省箭头底部控制点的位置（百分比）
		/// </summary>
		public static double DefaultArrowHeadBaseControlPointPosition = 0.4;

		/// <summary>
		/// 箭头底部控制点的位置可以是0-100%之间的任意值
		/// </summary>
		public static double MinArrowHeadBaseControlPointPosition = 0;

		/// <summary>
		/// 箭头底部控制点的位置可以是0-100%之间的任意值
		/// </summary>
		public static double MaxArrowHeadBaseControlPointPosition = 1;

		/// <summary>
		/// 缺省圆角大小
		/// </summary>
		public static double DefaultCornerRadius = 0.3;

		/// <summary>
		/// 标注牌的圆角半径相对高度的缺省比例。
		/// </summary>
		public static double DefaultPlaqueRadius = 0.3;

		/// <summary>
		/// 缺省内部尺寸
		/// </summary>
		public static double DefaultInternalSize = 0.5;

		/// <summary>
		/// 肘形线折点位置
		/// </summary>
		public static double DefaultElbowLineMidPointPosition = 0.5;

		/// <summary>
		/// 缺省图形内容边线距离
		/// </summary>
		public static int DefaultPadding = 4;

		/// <summary>
		/// 缺省网格单元内容边线距离
		/// </summary>
		public static int DefaultGridCellVPadding = 4;

		/// <summary>
		/// 网格单元格大小
		/// </summary>
		public static int DefaultGridSpacing = 10;
		/// <summary>
		/// 网格线的间隔范围最小值
		/// </summary>
		public static int MinGridLineSpacing = 5;

		/// <summary>
		/// 缺省磁性吸附范围
		/// </summary>
		public static int DefaultSnapBuffer = 8;

		/// <summary>
		/// 缺省编辑范围
		/// </summary>
		public static int DefaultEditBuffer = 8;

		/// <summary>
		/// 缺省选择误差
		/// </summary>
		public static int DefaultHitTestBuffer = 10;

		/// <summary>
		/// 缺省像素格子尺寸
		/// </summary>
		public static int DefaultPixelationCellSize = 24;

		/// <summary>
		/// 缺省模糊度
		/// </summary>
		public static int DefaultBlurValue = 20;

		/// <summary>
		/// 模糊度最小值
		/// </summary>
		public static int MinBlurValue = 0;

		/// <summary>
		/// 模糊度最大值
		/// </summary>
		public static int MaxBlurValue = 100;

		/// <summary>
		/// 缺省地图缩放级别
		/// </summary>
		public static int DefaultMapZoomLevel = 15;

		/// <summary>
		/// 2字节长度
		/// </summary>
		public static int Int16Size = 2;

		/// <summary>
		/// 4字节长度
		/// </summary>
		public static int Int32Size = 4;

		/// <summary>
		/// 8字节长度
		/// </summary>
		public static int Int64Size = 8;

		#endregion

		#region 几何显示属性

		/// <summary>
		/// 缺省标尺高度
		/// </summary>
		public static double DefaultScaleBarHeight = 8;

		/// <summary>
		/// 缺省比例尺宽度。
		/// </summary>
		public static double DefaultScaleBarBoxWidth = 160;
		/// <summary>
		/// 缺省比例尺高度。
		/// </summary>
		public static double DefaultScaleBarBoxHeight = 40;
		/// <summary>
		/// 缺省比例尺边距。
		/// </summary>
		public static double DefaultScaleBarBoxMargin = 20;

		#endregion
	}
}
