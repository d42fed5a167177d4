using Autodesk.SubassemblyComposer.WorkflowEngine;

#pragma warning disable 639

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Read-only access to segment L273. This static class keeps no state. Every property and
	/// method builds a new SALink from the literal "L273" on each access. Reading StartPoint and
	/// then EndPoint therefore constructs two separate SALink objects, and a formula that reads
	/// several values constructs one per read. The class name plays no part in choosing the
	/// segment; only the string literal does. All fourteen literals in this class must stay "L273".
	/// If one of them names another id, that member alone reads the other segment and the compiler
	/// gives no warning. The same holds for each of the ten classes below, so a new segment class
	/// needs every literal changed to match its own name.
	/// </summary>
	public static class L273
	{
		/// <summary>
		/// 斜率
		/// </summary>
		public static double Slope { get { return new SALink("L273").Slope; } }
		/// <summary>
		/// 长度
		/// </summary>
		public static double Length { get { return new SALink("L273").Length; } }
		/// <summary>
		/// 水平长度
		/// </summary>
		public static double XLength { get { return new SALink("L273").XLength; } }
		/// <summary>
		/// 垂直长度
		/// </summary>
		public static double YLength { get { return new SALink("L273").YLength; } }
		/// <summary>
		/// 起点
		/// </summary>
		public static SAPoint StartPoint { get { return new SALink("L273").StartPoint; } }
		/// <summary>
		/// 终点
		/// </summary>
		public static SAPoint EndPoint { get { return new SALink("L273").EndPoint; } }
		/// <summary>
		/// 最小垂直偏移
		/// </summary>
		public static double MinY { get { return new SALink("L273").MinY; } }
		/// <summary>
		/// 最大垂直偏移
		/// </summary>
		public static double MaxY { get { return new SALink("L273").MaxY; } }
		/// <summary>
		/// 指定斜率下的最大垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最大垂直偏移</returns>
		public static double MaxInterceptY(double dSlope) { return new SALink("L273").MaxInterceptY(dSlope); }
		/// <summary>
		/// 指定斜率下的最小垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最小垂直偏移</returns>
		public static double MinInterceptY(double dSlope) { return new SALink("L273").MinInterceptY(dSlope); }
		/// <summary>
		/// 线性回归拟合斜率
		/// </summary>
		public static double LinearRegressionSlope { get { return new SALink("L273").LinearRegressionSlope; } }
		/// <summary>
		/// 线性回归拟合截距
		/// </summary>
		public static double LinearRegressionInterceptY { get { return new SALink("L273").LinearRegressionInterceptY; } }
		/// <summary>
		/// 有效
		/// </summary>
		public static bool IsValid { get { return new SALink("L273").IsValid; } }
		/// <summary>
		/// 判断相交
		/// </summary>
		/// <param name="link2Id">另一条和其判断是否相交的线性特征</param>
		/// <param name="extendLink1">当前线性特征是否扩展相交判断</param>
		/// <param name="extendLink2">另一条线性特征是否扩展相交判断</param>
		/// <returns>是否有交点</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink Link1 = new SALink("L273"); SALink Link2 = new SALink(link2Id); return Link1.HasIntersection(Link2, extendLink1, extendLink2); }
	}
	/// <summary>
	/// Read-only access to segment L274, built the same way as L273 with a new SALink("L274") on
	/// every access. In HasIntersection, this segment is always Link1 and the segment named by
	/// link2Id is always Link2. So extendLink1 applies to L274 and extendLink2 applies to the other
	/// segment. Swapping the two flags changes which segment is extended, and can change the
	/// result. With both flags left at their default of false, the call passes false for both to
	/// SALink.HasIntersection.
	/// </summary>
	public static class L274
	{
		/// <summary>
		/// 斜率
		/// </summary>
		public static double Slope { get { return new SALink("L274").Slope; } }
		/// <summary>
		/// 长度
		/// </summary>
		public static double Length { get { return new SALink("L274").Length; } }
		/// <summary>
		/// 水平长度
		/// </summary>
		public static double XLength { get { return new SALink("L274").XLength; } }
		/// <summary>
		/// 垂直长度
		/// </summary>
		public static double YLength { get { return new SALink("L274").YLength; } }
		/// <summary>
		/// 起点
		/// </summary>
		public static SAPoint StartPoint { get { return new SALink("L274").StartPoint; } }
		/// <summary>
		/// 终点
		/// </summary>
		public static SAPoint EndPoint { get { return new SALink("L274").EndPoint; } }
		/// <summary>
		/// 最小垂直偏移
		/// </summary>
		public static double MinY { get { return new SALink("L274").MinY; } }
		/// <summary>
		/// 最大垂直偏移
		/// </summary>
		public static double MaxY { get { return new SALink("L274").MaxY; } }
		/// <summary>
		/// 指定斜率下的最大垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最大垂直偏移</returns>
		public static double MaxInterceptY(double dSlope) { return new SALink("L274").MaxInterceptY(dSlope); }
		/// <summary>
		/// 指定斜率下的最小垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最小垂直偏移</returns>
		public static double MinInterceptY(double dSlope) { return new SALink("L274").MinInterceptY(dSlope); }
		/// <summary>
		/// 线性回归拟合斜率
		/// </summary>
		public static double LinearRegressionSlope { get { return new SALink("L274").LinearRegressionSlope; } }
		/// <summary>
		/// 线性回归拟合截距
		/// </summary>
		public static double LinearRegressionInterceptY { get { return new SALink("L274").LinearRegressionInterceptY; } }
		/// <summary>
		/// 有效
		/// </summary>
		public static bool IsValid { get { return new SALink("L274").IsValid; } }
		/// <summary>
		/// 判断相交
		/// </summary>
		/// <param name="link2Id">另一条和其判断是否相交的线性特征</param>
		/// <param name="extendLink1">当前线性特征是否扩展相交判断</param>
		/// <param name="extendLink2">另一条线性特征是否扩展相交判断</param>
		/// <returns>是否有交点</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink Link1 = new SALink("L274"); SALink Link2 = new SALink(link2Id); return Link1.HasIntersection(Link2, extendLink1, extendLink2); }
	}
	/// <summary>
	/// Read-only access to segment L275, with a new SALink("L275") on every access. HasIntersection
	/// passes link2Id to the SALink constructor exactly as given. This class makes no check of its
	/// own for null, empty, unknown or repeated ids. Passing "L275" itself is not rejected here
	/// either. Whatever SALink does with such an id is what the caller gets.
	/// </summary>
	public static class L275
	{
		/// <summary>
		/// 斜率
		/// </summary>
		public static double Slope { get { return new SALink("L275").Slope; } }
		/// <summary>
		/// 长度
		/// </summary>
		public static double Length { get { return new SALink("L275").Length; } }
		/// <summary>
		/// 水平长度
		/// </summary>
		public static double XLength { get { return new SALink("L275").XLength; } }
		/// <summary>
		/// 垂直长度
		/// </summary>
		public static double YLength { get { return new SALink("L275").YLength; } }
		/// <summary>
		/// 起点
		/// </summary>
		public static SAPoint StartPoint { get { return new SALink("L275").StartPoint; } }
		/// <summary>
		/// 终点
		/// </summary>
		public static SAPoint EndPoint { get { return new SALink("L275").EndPoint; } }
		/// <summary>
		/// 最小垂直偏移
		/// </summary>
		public static double MinY { get { return new SALink("L275").MinY; } }
		/// <summary>
		/// 最大垂直偏移
		/// </summary>
		public static double MaxY { get { return new SALink("L275").MaxY; } }
		/// <summary>
		/// 指定斜率下的最大垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最大垂直偏移</returns>
		public static double MaxInterceptY(double dSlope) { return new SALink("L275").MaxInterceptY(dSlope); }
		/// <summary>
		/// 指定斜率下的最小垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最小垂直偏移</returns>
		public static double MinInterceptY(double dSlope) { return new SALink("L275").MinInterceptY(dSlope); }
		/// <summary>
		/// 线性回归拟合斜率
		/// </summary>
		public static double LinearRegressionSlope { get { return new SALink("L275").LinearRegressionSlope; } }
		/// <summary>
		/// 线性回归拟合截距
		/// </summary>
		public static double LinearRegressionInterceptY { get { return new SALink("L275").LinearRegressionInterceptY; } }
		/// <summary>
		/// 有效
		/// </summary>
		public static bool IsValid { get { return new SALink("L275").IsValid; } }
		/// <summary>
		/// 判断相交
		/// </summary>
		/// <param name="link2Id">另一条和其判断是否相交的线性特征</param>
		/// <param name="extendLink1">当前线性特征是否扩展相交判断</param>
		/// <param name="extendLink2">另一条线性特征是否扩展相交判断</param>
		/// <returns>是否有交点</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink Link1 = new SALink("L275"); SALink Link2 = new SALink(link2Id); return Link1.HasIntersection(Link2, extendLink1, extendLink2); }
	}
	/// <summary>
	/// Read-only access to segment L276, with a new SALink("L276") on every access. No member here
	/// consults IsValid before returning a value. Slope, lengths, points, extents, intercepts and
	/// regression values are read from SALink whatever IsValid reports. A formula that depends on a
	/// usable segment has to test IsValid itself before trusting the other values.
	/// </summary>
	public static class L276
	{
		/// <summary>
		/// 斜率
		/// </summary>
		public static double Slope { get { return new SALink("L276").Slope; } }
		/// <summary>
		/// 长度
		/// </summary>
		public static double Length { get { return new SALink("L276").Length; } }
		/// <summary>
		/// 水平长度
		/// </summary>
		public static double XLength { get { return new SALink("L276").XLength; } }
		/// <summary>
		/// 垂直长度
		/// </summary>
		public static double YLength { get { return new SALink("L276").YLength; } }
		/// <summary>
		/// 起点
		/// </summary>
		public static SAPoint StartPoint { get { return new SALink("L276").StartPoint; } }
		/// <summary>
		/// 终点
		/// </summary>
		public static SAPoint EndPoint { get { return new SALink("L276").EndPoint; } }
		/// <summary>
		/// 最小垂直偏移
		/// </summary>
		public static double MinY { get { return new SALink("L276").MinY; } }
		/// <summary>
		/// 最大垂直偏移
		/// </summary>
		public static double MaxY { get { return new SALink("L276").MaxY; } }
		/// <summary>
		/// 指定斜率下的最大垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最大垂直偏移</returns>
		public static double MaxInterceptY(double dSlope) { return new SALink("L276").MaxInterceptY(dSlope); }
		/// <summary>
		/// 指定斜率下的最小垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最小垂直偏移</returns>
		public static double MinInterceptY(double dSlope) { return new SALink("L276").MinInterceptY(dSlope); }
		/// <summary>
		/// 线性回归拟合斜率
		/// </summary>
		public static double LinearRegressionSlope { get { return new SALink("L276").LinearRegressionSlope; } }
		/// <summary>
		/// 线性回归拟合截距
		/// </summary>
		public static double LinearRegressionInterceptY { get { return new SALink("L276").LinearRegressionInterceptY; } }
		/// <summary>
		/// 有效
		/// </summary>
		public static bool IsValid { get { return new SALink("L276").IsValid; } }
		/// <summary>
		/// 判断相交
		/// </summary>
		/// <param name="link2Id">另一条和其判断是否相交的线性特征</param>
		/// <param name="extendLink1">当前线性特征是否扩展相交判断</param>
		/// <param name="extendLink2">另一条线性特征是否扩展相交判断</param>
		/// <returns>是否有交点</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink Link1 = new SALink("L276"); SALink Link2 = new SALink(link2Id); return Link1.HasIntersection(Link2, extendLink1, extendLink2); }
	}
	/// <summary>
	/// Read-only access to segment L277, with a new SALink("L277") on every access. MaxInterceptY
	/// and MinInterceptY forward dSlope unchanged. This class applies no range check, unit
	/// conversion or sign handling to it, so zero, negative and very large slopes all reach SALink
	/// as given.
	/// </summary>
	public static class L277
	{
		/// <summary>
		/// 斜率
		/// </summary>
		public static double Slope { get { return new SALink("L277").Slope; } }
		/// <summary>
		/// 长度
		/// </summary>
		public static double Length { get { return new SALink("L277").Length; } }
		/// <summary>
		/// 水平长度
		/// </summary>
		public static double XLength { get { return new SALink("L277").XLength; } }
		/// <summary>
		/// 垂直长度
		/// </summary>
		public static double YLength { get { return new SALink("L277").YLength; } }
		/// <summary>
		/// 起点
		/// </summary>
		public static SAPoint StartPoint { get { return new SALink("L277").StartPoint; } }
		/// <summary>
		/// 终点
		/// </summary>
		public static SAPoint EndPoint { get { return new SALink("L277").EndPoint; } }
		/// <summary>
		/// 最小垂直偏移
		/// </summary>
		public static double MinY { get { return new SALink("L277").MinY; } }
		/// <summary>
		/// 最大垂直偏移
		/// </summary>
		public static double MaxY { get { return new SALink("L277").MaxY; } }
		/// <summary>
		/// 指定斜率下的最大垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最大垂直偏移</returns>
		public static double MaxInterceptY(double dSlope) { return new SALink("L277").MaxInterceptY(dSlope); }
		/// <summary>
		/// 指定斜率下的最小垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最小垂直偏移</returns>
		public static double MinInterceptY(double dSlope) { return new SALink("L277").MinInterceptY(dSlope); }
		/// <summary>
		/// 线性回归拟合斜率
		/// </summary>
		public static double LinearRegressionSlope { get { return new SALink("L277").LinearRegressionSlope; } }
		/// <summary>
		/// 线性回归拟合截距
		/// </summary>
		public static double LinearRegressionInterceptY { get { return new SALink("L277").LinearRegressionInterceptY; } }
		/// <summary>
		/// 有效
		/// </summary>
		public static bool IsValid { get { return new SALink("L277").IsValid; } }
		/// <summary>
		/// 判断相交
		/// </summary>
		/// <param name="link2Id">另一条和其判断是否相交的线性特征</param>
		/// <param name="extendLink1">当前线性特征是否扩展相交判断</param>
		/// <param name="extendLink2">另一条线性特征是否扩展相交判断</param>
		/// <returns>是否有交点</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink Link1 = new SALink("L277"); SALink Link2 = new SALink(link2Id); return Link1.HasIntersection(Link2, extendLink1, extendLink2); }
	}
	/// <summary>
	/// Read-only access to segment L278, with a new SALink("L278") on every access. StartPoint and
	/// EndPoint return SAPoint values as SALink hands them back. Because each read constructs a
	/// fresh SALink, the two points come from two separate constructions rather than one shared
	/// object.
	/// </summary>
	public static class L278
	{
		/// <summary>
		/// 斜率
		/// </summary>
		public static double Slope { get { return new SALink("L278").Slope; } }
		/// <summary>
		/// 长度
		/// </summary>
		public static double Length { get { return new SALink("L278").Length; } }
		/// <summary>
		/// 水平长度
		/// </summary>
		public static double XLength { get { return new SALink("L278").XLength; } }
		/// <summary>
		/// 垂直长度
		/// </summary>
		public static double YLength { get { return new SALink("L278").YLength; } }
		/// <summary>
		/// 起点
		/// </summary>
		public static SAPoint StartPoint { get { return new SALink("L278").StartPoint; } }
		/// <summary>
		/// 终点
		/// </summary>
		public static SAPoint EndPoint { get { return new SALink("L278").EndPoint; } }
		/// <summary>
		/// 最小垂直偏移
		/// </summary>
		public static double MinY { get { return new SALink("L278").MinY; } }
		/// <summary>
		/// 最大垂直偏移
		/// </summary>
		public static double MaxY { get { return new SALink("L278").MaxY; } }
		/// <summary>
		/// 指定斜率下的最大垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最大垂直偏移</returns>
		public static double MaxInterceptY(double dSlope) { return new SALink("L278").MaxInterceptY(dSlope); }
		/// <summary>
		/// 指定斜率下的最小垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最小垂直偏移</returns>
		public static double MinInterceptY(double dSlope) { return new SALink("L278").MinInterceptY(dSlope); }
		/// <summary>
		/// 线性回归拟合斜率
		/// </summary>
		public static double LinearRegressionSlope { get { return new SALink("L278").LinearRegressionSlope; } }
		/// <summary>
		/// 线性回归拟合截距
		/// </summary>
		public static double LinearRegressionInterceptY { get { return new SALink("L278").LinearRegressionInterceptY; } }
		/// <summary>
		/// 有效
		/// </summary>
		public static bool IsValid { get { return new SALink("L278").IsValid; } }
		/// <summary>
		/// 判断相交
		/// </summary>
		/// <param name="link2Id">另一条和其判断是否相交的线性特征</param>
		/// <param name="extendLink1">当前线性特征是否扩展相交判断</param>
		/// <param name="extendLink2">另一条线性特征是否扩展相交判断</param>
		/// <returns>是否有交点</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink Link1 = new SALink("L278"); SALink Link2 = new SALink(link2Id); return Link1.HasIntersection(Link2, extendLink1, extendLink2); }
	}
	/// <summary>
	/// Read-only access to segment L279, with a new SALink("L279") on every access.
	/// LinearRegressionSlope and LinearRegressionInterceptY are separate properties, and each
	/// builds its own SALink. A formula that uses the slope and the intercept together reads them
	/// through two constructions.
	/// </summary>
	public static class L279
	{
		/// <summary>
		/// 斜率
		/// </summary>
		public static double Slope { get { return new SALink("L279").Slope; } }
		/// <summary>
		/// 长度
		/// </summary>
		public static double Length { get { return new SALink("L279").Length; } }
		/// <summary>
		/// 水平长度
		/// </summary>
		public static double XLength { get { return new SALink("L279").XLength; } }
		/// <summary>
		/// 垂直长度
		/// </summary>
		public static double YLength { get { return new SALink("L279").YLength; } }
		/// <summary>
		/// 起点
		/// </summary>
		public static SAPoint StartPoint { get { return new SALink("L279").StartPoint; } }
		/// <summary>
		/// 终点
		/// </summary>
		public static SAPoint EndPoint { get { return new SALink("L279").EndPoint; } }
		/// <summary>
		/// 最小垂直偏移
		/// </summary>
		public static double MinY { get { return new SALink("L279").MinY; } }
		/// <summary>
		/// 最大垂直偏移
		/// </summary>
		public static double MaxY { get { return new SALink("L279").MaxY; } }
		/// <summary>
		/// 指定斜率下的最大垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最大垂直偏移</returns>
		public static double MaxInterceptY(double dSlope) { return new SALink("L279").MaxInterceptY(dSlope); }
		/// <summary>
		/// 指定斜率下的最小垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最小垂直偏移</returns>
		public static double MinInterceptY(double dSlope) { return new SALink("L279").MinInterceptY(dSlope); }
		/// <summary>
		/// 线性回归拟合斜率
		/// </summary>
		public static double LinearRegressionSlope { get { return new SALink("L279").LinearRegressionSlope; } }
		/// <summary>
		/// 线性回归拟合截距
		/// </summary>
		public static double LinearRegressionInterceptY { get { return new SALink("L279").LinearRegressionInterceptY; } }
		/// <summary>
		/// 有效
		/// </summary>
		public static bool IsValid { get { return new SALink("L279").IsValid; } }
		/// <summary>
		/// 判断相交
		/// </summary>
		/// <param name="link2Id">另一条和其判断是否相交的线性特征</param>
		/// <param name="extendLink1">当前线性特征是否扩展相交判断</param>
		/// <param name="extendLink2">另一条线性特征是否扩展相交判断</param>
		/// <returns>是否有交点</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink Link1 = new SALink("L279"); SALink Link2 = new SALink(link2Id); return Link1.HasIntersection(Link2, extendLink1, extendLink2); }
	}
	/// <summary>
	/// Read-only access to segment L280, with a new SALink("L280") on every access. MinY, MaxY,
	/// XLength and YLength are each forwarded one to one. This class derives none of them from the
	/// others.
	/// </summary>
	public static class L280
	{
		/// <summary>
		/// 斜率
		/// </summary>
		public static double Slope { get { return new SALink("L280").Slope; } }
		/// <summary>
		/// 长度
		/// </summary>
		public static double Length { get { return new SALink("L280").Length; } }
		/// <summary>
		/// 水平长度
		/// </summary>
		public static double XLength { get { return new SALink("L280").XLength; } }
		/// <summary>
		/// 垂直长度
		/// </summary>
		public static double YLength { get { return new SALink("L280").YLength; } }
		/// <summary>
		/// 起点
		/// </summary>
		public static SAPoint StartPoint { get { return new SALink("L280").StartPoint; } }
		/// <summary>
		/// 终点
		/// </summary>
		public static SAPoint EndPoint { get { return new SALink("L280").EndPoint; } }
		/// <summary>
		/// 最小垂直偏移
		/// </summary>
		public static double MinY { get { return new SALink("L280").MinY; } }
		/// <summary>
		/// 最大垂直偏移
		/// </summary>
		public static double MaxY { get { return new SALink("L280").MaxY; } }
		/// <summary>
		/// 指定斜率下的最大垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最大垂直偏移</returns>
		public static double MaxInterceptY(double dSlope) { return new SALink("L280").MaxInterceptY(dSlope); }
		/// <summary>
		/// 指定斜率下的最小垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最小垂直偏移</returns>
		public static double MinInterceptY(double dSlope) { return new SALink("L280").MinInterceptY(dSlope); }
		/// <summary>
		/// 线性回归拟合斜率
		/// </summary>
		public static double LinearRegressionSlope { get { return new SALink("L280").LinearRegressionSlope; } }
		/// <summary>
		/// 线性回归拟合截距
		/// </summary>
		public static double LinearRegressionInterceptY { get { return new SALink("L280").LinearRegressionInterceptY; } }
		/// <summary>
		/// 有效
		/// </summary>
		public static bool IsValid { get { return new SALink("L280").IsValid; } }
		/// <summary>
		/// 判断相交
		/// </summary>
		/// <param name="link2Id">另一条和其判断是否相交的线性特征</param>
		/// <param name="extendLink1">当前线性特征是否扩展相交判断</param>
		/// <param name="extendLink2">另一条线性特征是否扩展相交判断</param>
		/// <returns>是否有交点</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink Link1 = new SALink("L280"); SALink Link2 = new SALink(link2Id); return Link1.HasIntersection(Link2, extendLink1, extendLink2); }
	}
	/// <summary>
	/// Read-only access to segment L281, with a new SALink("L281") on every access. In
	/// HasIntersection, Link1 is built from "L281" before Link2 is built from link2Id, and both are
	/// built before the test runs. The result is exactly what SALink.HasIntersection returns for
	/// that pair and those flags.
	/// </summary>
	public static class L281
	{
		/// <summary>
		/// 斜率
		/// </summary>
		public static double Slope { get { return new SALink("L281").Slope; } }
		/// <summary>
		/// 长度
		/// </summary>
		public static double Length { get { return new SALink("L281").Length; } }
		/// <summary>
		/// 水平长度
		/// </summary>
		public static double XLength { get { return new SALink("L281").XLength; } }
		/// <summary>
		/// 垂直长度
		/// </summary>
		public static double YLength { get { return new SALink("L281").YLength; } }
		/// <summary>
		/// 起点
		/// </summary>
		public static SAPoint StartPoint { get { return new SALink("L281").StartPoint; } }
		/// <summary>
		/// 终点
		/// </summary>
		public static SAPoint EndPoint { get { return new SALink("L281").EndPoint; } }
		/// <summary>
		/// 最小垂直偏移
		/// </summary>
		public static double MinY { get { return new SALink("L281").MinY; } }
		/// <summary>
		/// 最大垂直偏移
		/// </summary>
		public static double MaxY { get { return new SALink("L281").MaxY; } }
		/// <summary>
		/// 指定斜率下的最大垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最大垂直偏移</returns>
		public static double MaxInterceptY(double dSlope) { return new SALink("L281").MaxInterceptY(dSlope); }
		/// <summary>
		/// 指定斜率下的最小垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最小垂直偏移</returns>
		public static double MinInterceptY(double dSlope) { return new SALink("L281").MinInterceptY(dSlope); }
		/// <summary>
		/// 线性回归拟合斜率
		/// </summary>
		public static double LinearRegressionSlope { get { return new SALink("L281").LinearRegressionSlope; } }
		/// <summary>
		/// 线性回归拟合截距
		/// </summary>
		public static double LinearRegressionInterceptY { get { return new SALink("L281").LinearRegressionInterceptY; } }
		/// <summary>
		/// 有效
		/// </summary>
		public static bool IsValid { get { return new SALink("L281").IsValid; } }
		/// <summary>
		/// 判断相交
		/// </summary>
		/// <param name="link2Id">另一条和其判断是否相交的线性特征</param>
		/// <param name="extendLink1">当前线性特征是否扩展相交判断</param>
		/// <param name="extendLink2">另一条线性特征是否扩展相交判断</param>
		/// <returns>是否有交点</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink Link1 = new SALink("L281"); SALink Link2 = new SALink(link2Id); return Link1.HasIntersection(Link2, extendLink1, extendLink2); }
	}
	/// <summary>
	/// Read-only access to segment L282, with a new SALink("L282") on every access. Every member
	/// has the same shape as in L273. When a member changes in one class, the same change is needed
	/// in all eleven classes to keep them consistent.
	/// </summary>
	public static class L282
	{
		/// <summary>
		/// 斜率
		/// </summary>
		public static double Slope { get { return new SALink("L282").Slope; } }
		/// <summary>
		/// 长度
		/// </summary>
		public static double Length { get { return new SALink("L282").Length; } }
		/// <summary>
		/// 水平长度
		/// </summary>
		public static double XLength { get { return new SALink("L282").XLength; } }
		/// <summary>
		/// 垂直长度
		/// </summary>
		public static double YLength { get { return new SALink("L282").YLength; } }
		/// <summary>
		/// 起点
		/// </summary>
		public static SAPoint StartPoint { get { return new SALink("L282").StartPoint; } }
		/// <summary>
		/// 终点
		/// </summary>
		public static SAPoint EndPoint { get { return new SALink("L282").EndPoint; } }
		/// <summary>
		/// 最小垂直偏移
		/// </summary>
		public static double MinY { get { return new SALink("L282").MinY; } }
		/// <summary>
		/// 最大垂直偏移
		/// </summary>
		public static double MaxY { get { return new SALink("L282").MaxY; } }
		/// <summary>
		/// 指定斜率下的最大垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最大垂直偏移</returns>
		public static double MaxInterceptY(double dSlope) { return new SALink("L282").MaxInterceptY(dSlope); }
		/// <summary>
		/// 指定斜率下的最小垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最小垂直偏移</returns>
		public static double MinInterceptY(double dSlope) { return new SALink("L282").MinInterceptY(dSlope); }
		/// <summary>
		/// 线性回归拟合斜率
		/// </summary>
		public static double LinearRegressionSlope { get { return new SALink("L282").LinearRegressionSlope; } }
		/// <summary>
		/// 线性回归拟合截距
		/// </summary>
		public static double LinearRegressionInterceptY { get { return new SALink("L282").LinearRegressionInterceptY; } }
		/// <summary>
		/// 有效
		/// </summary>
		public static bool IsValid { get { return new SALink("L282").IsValid; } }
		/// <summary>
		/// 判断相交
		/// </summary>
		/// <param name="link2Id">另一条和其判断是否相交的线性特征</param>
		/// <param name="extendLink1">当前线性特征是否扩展相交判断</param>
		/// <param name="extendLink2">另一条线性特征是否扩展相交判断</param>
		/// <returns>是否有交点</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink Link1 = new SALink("L282"); SALink Link2 = new SALink(link2Id); return Link1.HasIntersection(Link2, extendLink1, extendLink2); }
	}
	/// <summary>
	/// Read-only access to segment L283, the last of the eleven fixed segments, with a new
	/// SALink("L283") on every access. The members, parameters and defaults match the other ten
	/// classes. HasIntersection can therefore name any of them, or any other id SALink accepts, as
	/// the second segment.
	/// </summary>
	public static class L283
	{
		/// <summary>
		/// 斜率
		/// </summary>
		public static double Slope { get { return new SALink("L283").Slope; } }
		/// <summary>
		/// 长度
		/// </summary>
		public static double Length { get { return new SALink("L283").Length; } }
		/// <summary>
		/// 水平长度
		/// </summary>
		public static double XLength { get { return new SALink("L283").XLength; } }
		/// <summary>
		/// 垂直长度
		/// </summary>
		public static double YLength { get { return new SALink("L283").YLength; } }
		/// <summary>
		/// 起点
		/// </summary>
		public static SAPoint StartPoint { get { return new SALink("L283").StartPoint; } }
		/// <summary>
		/// 终点
		/// </summary>
		public static SAPoint EndPoint { get { return new SALink("L283").EndPoint; } }
		/// <summary>
		/// 最小垂直偏移
		/// </summary>
		public static double MinY { get { return new SALink("L283").MinY; } }
		/// <summary>
		/// 最大垂直偏移
		/// </summary>
		public static double MaxY { get { return new SALink("L283").MaxY; } }
		/// <summary>
		/// 指定斜率下的最大垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最大垂直偏移</returns>
		public static double MaxInterceptY(double dSlope) { return new SALink("L283").MaxInterceptY(dSlope); }
		/// <summary>
		/// 指定斜率下的最小垂直偏移
		/// </summary>
		/// <param name="dSlope">斜率</param>
		/// <returns>最小垂直偏移</returns>
		public static double MinInterceptY(double dSlope) { return new SALink("L283").MinInterceptY(dSlope); }
		/// <summary>
		/// 线性回归拟合斜率
		/// </summary>
		public static double LinearRegressionSlope { get { return new SALink("L283").LinearRegressionSlope; } }
		/// <summary>
		/// 线性回归拟合截距
		/// </summary>
		public static double LinearRegressionInterceptY { get { return new SALink("L283").LinearRegressionInterceptY; } }
		/// <summary>
		/// 有效
		/// </summary>
		public static bool IsValid { get { return new SALink("L283").IsValid; } }
		/// <summary>
		/// 判断相交
		/// </summary>
		/// <param name="link2Id">另一条和其判断是否相交的线性特征</param>
		/// <param name="extendLink1">当前线性特征是否扩展相交判断</param>
		/// <param name="extendLink2">另一条线性特征是否扩展相交判断</param>
		/// <returns>是否有交点</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { SALink Link1 = new SALink("L283"); SALink Link2 = new SALink(link2Id); return Link1.HasIntersection(Link2, extendLink1, extendLink2); }
	}
}
