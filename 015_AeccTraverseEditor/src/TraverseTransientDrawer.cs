/*
 * Draws temporary traverse graphics in AutoCAD through the transient manager: courses with bearing
 * and distance labels, direction arrowheads, arcs, angular dimensions and a marker for the
 * occupied point. It also writes grid rows to a comma-separated traverse file. Every drawable
 * added through AddTransientEnt is recorded twice, in the caller's list and in m_drawn, so a
 * caller can erase one group with ClearDrawList while Clear erases everything. The occupied-point
 * marker is kept in its own list, and each new marker replaces the previous one. Entities must be
 * drawn while a document is current; each public method returns early when there is none.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AeccTraverseEditor.Properties;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace AeccTraverseEditor
{

    /// <summary>
    /// Holds the transient entities it has put on screen so they can be erased later; the entities
    /// themselves are built and passed in by callers.
    /// </summary>
    public class TraverseTransientDrawer
    {
        #region 成员变量
        /// <summary>
        /// Resolved on every access, so calls always go to the transient manager that is current at
        /// that moment.
        /// </summary>
        private TransientManager TM => TransientManager.CurrentTransientManager;
        internal List<Drawable> m_drawnOld = new List<Drawable>();
        //保留预览矢量图形
        private List<Drawable> m_transitForOccupiedPoint = new List<Drawable>();
        //保留已加载的瞬态图形
        public List<Drawable> m_drawn = new List<Drawable>();
        #endregion

        /// <summary>
        /// 标签位置
        /// </summary>
        public enum eLabel : int
        {
            eNone = 0,
            eMiddle = 1,
            eStart = 2,
            eEnd = 3,
        }

        /// <summary>
        /// 清除指定的瞬态图形
        /// </summary>
        /// <param name="drawList"></param>
        public void ClearDrawList(List<Drawable> drawList)
        {
            // A null list is ignored before any document check.
            if (drawList == null) return;
            try
            {
                //如果不存在当前文档则直接返回
                if (Application.DocumentManager.CurrentDocument == null) return;
                //清除绘制的瞬态图形
                IntegerCollection intCol = new IntegerCollection();
                // Each drawable is erased from the screen and dropped from m_drawn, but the
                // caller's own list is not emptied, so the caller must clear or discard it to
                // avoid erasing the same items again.
                foreach (var drawable in drawList)
                {
                    //根据TransientsDrawables是否包含指示更新的内容
                    TM.EraseTransient(drawable, intCol);
                    TM.UpdateTransient(drawable, intCol);
                    m_drawn.Remove(drawable);
                }
                // A single regen runs after the whole loop rather than one per item.
                Utilities.AcadRegen(this);
            }
            catch (System.Exception e)
            {
                Utils.WriteDebugLog(e);
            }
        }
        /// <summary>
        /// 清除所有瞬态图形
        /// </summary>
        public void Clear()
        {
            try
            {
                // Without a document the lists are left untouched, so the items stay tracked for a
                // later call.
                if (Application.DocumentManager.CurrentDocument == null) return;

                // Both tracked lists are merged into one temporary list so a single erase pass
                // covers the course graphics and the occupied-point marker.
                var list = new List<Drawable>();
                list.AddRange(m_drawn);
                list.AddRange(m_transitForOccupiedPoint);
                ClearTransitEnts(list);

                // The lists are emptied only after erasing, because ClearTransitEnts reads from
                // them and does not remove anything itself.
                m_drawn.Clear();
                m_transitForOccupiedPoint.Clear();
                Utilities.AcadRegen(this);
            }
            catch (System.Exception e)
            {
                Utils.WriteDebugLog(e);
            }
        }
        /// <summary>
        /// 清除给定的瞬态图形
        /// </summary>
        public void ClearTransitEnts(List<Drawable> drawables)
        {
            // Only erases and refreshes; it never changes m_drawn or m_transitForOccupiedPoint, so
            // callers decide what to forget.
            if (Application.DocumentManager.CurrentDocument == null || drawables == null) return;
            //清除绘制的瞬态图形

            foreach (var drawable in drawables)
            {
                IntegerCollection intCol = new IntegerCollection();
                //根据TransientsDrawables是否包含指示更新的内容
                TM.EraseTransient(drawable, intCol);
                TM.UpdateTransient(drawable, intCol);
            }
            Utilities.AcadRegen(this);
        }
        #region 矢量图
        /// <summary>
        /// 绘制一条直线
        /// </summary>
        /// <param name="line">直接</param>
        /// <param name="bCurrent">是否作为当前图形显示</param>
        /// <param name="bAsDashed">图形显示为虚线</param>
        /// <param name="bAsVector">方位角作为向量</param>
        /// <param name="bBackSignt">是否作为向量的起始直线</param>
        /// <param name="eLablePos">标签位置枚举</param>
        /// <param name="drawList">保存当前绘图对象</param>
        /// <param name="bSideshot">是否为侧转绘制</param>
        public void DrawLine(Line line,
            bool bCurrent, bool bAsDashed, bool bAsVector, bool bBackSignt,
            eLabel eLablePos, ref List<Drawable> drawList,
            bool bSideshot = false)
        {
            // Any failure while building the graphics is logged and swallowed, so some parts may
            // already be on screen when an exception stops the method.
            try
            {
                //如果不存在当前文档直接返回
                if (Application.DocumentManager.CurrentDocument == null) return;
                //如果当前线对象为空则直接返回
                if (line == null) return;

                Point3d pt1 = line.StartPoint;
                Point3d pt2 = line.EndPoint;

                // Past courses use DirectTopmost so they stay above the drawing; the current
                // course uses Highlight to stand out.
                TransientDrawingMode tdm = TransientDrawingMode.DirectTopmost;
                if (bCurrent)
                {
                    tdm = TransientDrawingMode.Highlight;
                }
                else
                    line.Visible = false;

                if (bAsDashed)   //如果以虚线显示
                {
                    try
                    {
                        // Setting a linetype that is not loaded in the drawing throws, so the
                        // error is ignored and the line keeps its own linetype, while the scale
                        // below is still applied.
                        line.Linetype = "Dashed";
                    }
                    catch { }
                    line.LinetypeScale = 10;
                }

                //如果绘制矢量图，第一段回视不绘制线
                if (!bAsVector | bBackSignt)
                    AddTransientEnt(drawList, line, tdm);

                //向量箭头
                if (bAsVector & bBackSignt)
                {
                    // The arrowhead is two strokes from the origin back to (-5,±5), so it points
                    // along +X before it is transformed.
                    Line line1 = new Line(new Point3d(0, 0, 0), new Point3d(-5, -5, 0));
                    Line line2 = new Line(new Point3d(0, 0, 0), new Point3d(-5, 5, 0));
                    //先平移向量大小适当处理
                    Matrix3d dis = Matrix3d.Displacement(new Point3d(0, 0, 0).GetVectorTo(line.EndPoint));
                    //按比例缩小
                    Matrix3d mat_s = Matrix3d.Scaling(0.4, new Point3d(0, 0, 0));
                    //旋转
                    Matrix3d mat = Matrix3d.Rotation(line.Angle, Vector3d.ZAxis, new Point3d(0, 0, 0));
                    // PreMultiplyBy places each matrix on the left, so points are scaled by 0.4
                    // first, then rotated to the course angle, then moved to the end point. Each
                    // stroke ends up about 2.83 units long (5·√2·0.4).
                    Matrix3d m = mat_s.PreMultiplyBy(mat).PreMultiplyBy(dis);
                    line1.TransformBy(m);
                    line2.TransformBy(m);
                    AddTransientEnt(drawList, line1, tdm);
                    AddTransientEnt(drawList, line2, tdm);
                }

                //绘制线标签，默认位于线的中点
                Point3d ptLabel = pt1 + pt1.GetVectorTo(pt2) / 2;
                if (eLablePos == eLabel.eStart)
                {
                    ptLabel = pt1 + pt1.GetVectorTo(pt2) / 4;
                }
                else if (eLablePos == eLabel.eEnd)
                {
                    ptLabel = pt1 + pt1.GetVectorTo(pt2) * 0.75;
                }

                MText text = new MText();
                text.Location = ptLabel;
                // In vector mode a course that is not the backsight gets no label text, so an
                // empty MText is still added.
                if (!bAsVector)
                    text.Contents = Utilities.AngleToString(line.Angle, AngleType.eBearing, true, true) + "\n" + Utilities.DistanceToString(line.Length);
                else if (bBackSignt)
                    text.Contents = Utilities.AngleToString(line.Angle, AngleType.eBearing, true, true) + "\n" + Resources.AECCGP_STR_INITIAL_BACKSIGHT;
                // Height is set after Contents because the auto-size step measures the actual text
                // width.
                SetMtextHeight(text, line.Length);

                //文字方向超过110度时翻转，保证文字可读
                double dFlipAngle = 1.9198621771937625;
                // Example: a course angle of 2.5 rad is inside the range, so the text is rotated
                // to 2.5+π, about 5.64 rad, and does not read upside down. An angle of 1.0 rad
                // keeps its own rotation.
                if (line.Angle > dFlipAngle & line.Angle < Math.PI + dFlipAngle)
                {
                    text.Rotation = line.Angle + Math.PI;
                }
                else
                {
                    text.Rotation = line.Angle;
                }
                // Centring the text on its location keeps the label balanced on the course at the
                // chosen point.
                text.Attachment = AttachmentPoint.MiddleCenter;
                AddTransientEnt(drawList, text, tdm);
            }
            catch (System.Exception e)
            {
                Utils.WriteDebugLog(e);
            }
        }

        /// <summary>
        /// 根据文字长度自动缩放
        /// </summary>
        /// <param name="text"></param>
        /// <param name="lineLength"></param>
        public void SetMtextHeight(MText text, double lineLength)
        {
            try
            {
                // 比例随着图形的不同而不同，因此需要根据当前比例重新设置文字大小
                text.TextHeight = 0.1 / Utilities.GetAnnotationScale();
            }
            catch
            {
            }
            //根据文字宽度 自动缩放
            try
            {
                // ActualWidth depends on the height and contents already set, so this must run
                // after both are assigned.
                double lineTxtLength = text.ActualWidth;
                //文字长度一般为线长的摸一个比例，当这个比例不是用户想要的时候，控件自动调节
                double maxValue = lineLength * 0.75;
                double minValue = lineLength * 0.25;

                var Settings = AeccTraverseEditor.Properties.Settings.Default;

                // Auto-sizing applies only when the text has a measurable width and the user
                // option is on; otherwise the height from the annotation scale stays.
                if (ExtensionClass.MoreThan(lineTxtLength, 0) && Settings.Option_LabelAutoSize)
                {

                    // Example: for a 40-unit course the allowed width is 10 to 30. A 36-unit-wide
                    // label gets its height multiplied by 30/36, and a 5-unit-wide label gets it
                    // doubled.
                    if (ExtensionClass.MoreThan(lineTxtLength, maxValue))
                    {
                        text.TextHeight = text.TextHeight * (maxValue / lineTxtLength);
                    }
                    else if (ExtensionClass.LessThan(lineTxtLength, minValue))
                    {
                        text.TextHeight = text.TextHeight * (minValue / lineTxtLength);
                    }
                }
            }
            catch { }


            // The text is refreshed here even though DrawLine adds it to the transient manager
            // only after this method returns.
            IntegerCollection intCol = new IntegerCollection();
            //根据TransientsDrawables是否包含指示更新的内容
            TM.UpdateTransient(text, intCol);
        }
        /// <summary>
        /// 传入实体对象，绘制瞬态图形
        /// </summary>
        /// <param name="drawList">存储drawable的容器</param>
        /// <param name="ent">实体对象</param>
        /// <param name="tdm">瞬态绘图模式</param>
        private void AddTransientEnt(List<Drawable> drawList, Entity ent, TransientDrawingMode tdm)
        {
            // A null entity adds nothing to either list.
            if (ent == null) return;
            IntegerCollection intCol = new IntegerCollection();
            // The entity itself is the drawable. Callers must not dispose it while it is on
            // screen, and the same reference is kept for erasing later.
            TM.AddTransient(ent, tdm, 1, intCol);
            // Recording the entity in both m_drawn and the caller's list is what lets Clear and
            // ClearDrawList each find it.
            m_drawn.Add(ent);
            drawList.Add(ent);
            //根据TransientsDrawables是否包含指示更新的内容
            TM.UpdateTransient(ent, intCol);
        }

        /// <summary>
        /// Like AddTransientEnt, but the entity is tracked only in the occupied-point list, so
        /// ClearDrawList never removes the marker.
        /// </summary>
        private void AddTransientOccupiedPoint(
            Entity ent,
            TransientDrawingMode tdm)
        {
            if (ent == null) return;
            IntegerCollection intCol = new IntegerCollection();
            TM.AddTransient(ent, tdm, 1, intCol);
            //把实体添加到瞬态向量
            m_transitForOccupiedPoint.Add(ent);
            TM.UpdateTransient(ent, intCol);
        }


        /// <summary>
        /// 提交一条圆弧
        /// </summary>
        /// <param name="arc">待绘制的圆弧</param>
        /// <param name="bCurrent">当前绘制圆弧需要换颜色</param>
        /// <param name="bAsDashed">绘制成虚线</param>
        /// <param name="drawList">图形的容器，用于Unhighlight时卸载图形</param>
        public void DrawArc(Arc arc,
                            bool bCurrent, bool bAsDashed,
                            ref List<Drawable> drawList)
        {
            // The null check sits outside the try, and a null arc adds nothing.
            if (arc == null) return;
            try
            {
                if (Application.DocumentManager.CurrentDocument == null) return;

                //已经绘制的图形用原始图层绘制
                TransientDrawingMode tdm = TransientDrawingMode.DirectTopmost;
                if (bCurrent)
                {
                    tdm = TransientDrawingMode.Highlight;
                    // Only the current arc gets a colour; other arcs keep their own colour.
                    arc.ColorIndex = 3;
                }
                if (bAsDashed)
                {
                    try
                    {
                        arc.Linetype = "Dashed";
                    }
                    catch (System.Exception e)
                    {
                        // Unlike DrawLine, a failed linetype assignment is logged here, and the
                        // linetype scale is still applied.
                        Utils.WriteDebugLog(e);
                    }
                    arc.LinetypeScale = 10;
                }

                //显示绘制的弧线
                AddTransientEnt(drawList, arc, tdm);
            }
            catch (System.Exception e)
            {
                Utils.WriteDebugLog(e);
            }

        }

        /// <summary>
        /// 绘制角度
        /// </summary>
        /// <param name="line">角度所在的Surveyline</param>
        /// <param name="dLastAngle">最近的从北开始旋转的角度，单位为弧</param>
        /// <param name="angleTyp">角度类型</param>
        /// <param name="bIsCurrent">是否为当前角，当前角和已经绘制的角在显示颜色上稍有区别</param>
        /// <param name="graphicsList">存储瞬态图形的链表</param>
        public void DrawAngle(Line line, double dLastAngle,
                              AngleType angleTyp, bool bIsCurrent, bool bIsSideshot,//bIsSideShot=TRUE为专用于侧视
                              ref List<Drawable> graphicsList,
                              Arc arc = null, int iSideShotOffset = 0)
        {
            if (Application.DocumentManager.CurrentDocument == null) return;

            // The measured angle is stored here but not returned.
            double dAngle = 0;
            //绘制Point3dAngularDimension的偏移大小
            const double dOffsetDistWorld = 0.5;//偏移半径大小
            const double dSideShotOffset = 0.1;//侧视偏移半径大小
            bool bIsRightAngle = false;       //角度类型是否为偏角
            //先得到单位长度
            var baseScale = Utilities.GetAnnotationScale();
            // Left and right deflection angles are measured from the extended back direction and
            // keep their extension lines.
            if (angleTyp == AngleType.eDeflectionAngleLeft || angleTyp == AngleType.eDeflectionAngleRight)
                bIsRightAngle = true;
            try
            {
                //Point3dAngularDimension 参数：圆心，选择点1，选择点2，定义标注弧线位置的点，标注文字，标注样式
                Point3d pt0 = line.StartPoint;
                //获得标标半径
                Vector3d v = new Vector3d(1.0, 0.0, 0.0);

                // A fraction applied to the dimension radius and scale so that the dimension never
                // reaches past a quarter of the course length.
                double dOffsetPercent = 1;

                v *= dOffsetDistWorld / baseScale;

                // Example: with baseScale 0.01 the radius would be 50. On a 100-unit course the
                // limit is 25, so dOffsetPercent becomes 0.5. On a zero-length course it becomes
                // 0, the vectors collapse and the method returns below.
                if (v.Length > line.Length * 0.25)
                {
                    dOffsetPercent = line.Length * 0.25 / v.Length;
                }
                v *= dOffsetPercent;
                if (bIsRightAngle)
                {
                    // For a deflection angle the first arm is turned 180° so it extends the
                    // previous course instead of pointing back along it.
                    dLastAngle += Math.PI;
                }
                //根据给定的向量旋转角度，最后一个参数时定义旋转的向量
                Point3d pt1 = pt0 + v.RotateBy(dLastAngle, Vector3d.ZAxis);
                // pt1 lies on the previous direction and pt2 on the new course, both at the same
                // radius from the course start.
                Point3d pt2 = pt0 + v.RotateBy(line.Angle, Vector3d.ZAxis);

                //根据绘制的角度类型和弧段的弦段计算绘制point3d标注的偏移量
                Vector3d vt = pt0.GetVectorTo(pt1);
                if (angleTyp == AngleType.eCourseAngleLeft ||
                    angleTyp == AngleType.eDeflectionAngleLeft)
                {
                    // Nudging the arc-location vector 0.01 rad to one side of the first arm picks
                    // which side of the two arms the dimension arc is drawn on, left or right.
                    vt = vt.RotateBy(0.01, Vector3d.ZAxis);
                }
                else
                {
                    vt = vt.RotateBy(-0.01, Vector3d.ZAxis);
                }

                Point3d pt3 = default;

                // This check runs before the arc override, so a zero-length course exits even when
                // an arc is supplied.
                if (vt.IsZeroLength()) return;
                if (arc != null)
                {
                    // For a curve the dimension spans the arc's central angle, and its arc passes
                    // through the direction of the arc's midpoint.
                    pt0 = arc.Center;
                    pt1 = arc.StartPoint;
                    pt2 = arc.EndPoint;

                    var ptMid = arc.GetPointAtParameter((arc.StartParam + arc.EndParam) / 2);
                    vt = pt0.GetVectorTo(ptMid);
                }
                //计算偏移
                vt = vt / vt.Length;

                if (bIsSideshot)
                {
                    // Each side shot has its own radius through iSideShotOffset, so several side
                    // shots from one point do not overlap. With the default offset of 0 the
                    // location point falls on the centre.
                    vt *= dSideShotOffset * iSideShotOffset / baseScale;
                }
                else
                {
                    vt *= dOffsetDistWorld / baseScale;
                }
                vt *= dOffsetPercent;

                pt3 = pt0 + vt;

                var doc = Application.DocumentManager.MdiActiveDocument;
                var database = doc.Database;

                //使用当前激活的文档对象
                var ptAngularDim = new Point3AngularDimension(pt0, pt1, pt2, pt3, "", database.Dimstyle);

                dAngle = ptAngularDim.Measurement;
                // A DIMAUNIT of 1 shows degrees/minutes/seconds, and DIMADEC 4 sets four decimal
                // places.
                ptAngularDim.Dimaunit = 1;
                ptAngularDim.Dimadec = 4;

                //根据所在图形的比例自动调整标注的大小
                ptAngularDim.Dimtxt = 0.1;
                // Dimscale follows the same world radius as the arms, so the text and arrows grow
                // or shrink with the annotation scale.
                ptAngularDim.Dimscale = dOffsetDistWorld / baseScale;

                //非偏角时隐藏尺寸界线
                if (!bIsRightAngle)
                {
                    //隐藏第一条尺寸界线
                    ptAngularDim.Dimse1 = true;
                    //隐藏第二条尺寸界线
                    ptAngularDim.Dimse2 = true;
                }

                if (bIsCurrent)
                {
                    ptAngularDim.ColorIndex = 91;
                }
                else
                {
                    ptAngularDim.ColorIndex = 254;
                }

                // Side shots are drawn smaller and in Contrast mode so they stand apart from the
                // main course angles.
                var tdm = TransientDrawingMode.DirectTopmost;
                if (bIsSideshot)
                {
                    ptAngularDim.Dimtxt = 0.05;
                    ptAngularDim.Dimscale = 0.25 / baseScale;
                    tdm = TransientDrawingMode.Contrast;
                }
                // Applied last so that the side-shot settings are shortened too. Example: Dimscale
                // 50 with dOffsetPercent 0.5 becomes 25.
                ptAngularDim.Dimscale *= dOffsetPercent;
                AddTransientEnt(graphicsList, ptAngularDim, tdm);
            }
            catch (System.Exception e)
            {
                Utils.WriteDebugLog(e);
            }

        }



        /// <summary>
        /// 绘制测段时，绘制控制测段（点）的图标
        /// </summary>
        /// <param name="p1"></param>
        public void DrawTransitOccupiedPoint(Point3d p1)
        {
            // Without a document, any existing marker stays on screen.
            if (Application.DocumentManager.CurrentDocument == null) return;

            DBObjectCollection ents = new DBObjectCollection();

            // The previous marker is erased and forgotten first, so only one occupied-point marker
            // exists at a time.
            ClearTransitEnts(m_transitForOccupiedPoint);
            m_transitForOccupiedPoint.Clear();

            // The marker is built around the origin: a bar at y=14 from x=-6 to 8, and two legs
            // from (±4,0) meeting at (0,14).
            Line line0 = new Line(new Point3d(-6, 14, 0), new Point3d(8, 14, 0));
            Line line1 = new Line(new Point3d(-4, 0, 0), new Point3d(0, 14, 0));
            Line line2 = new Line(new Point3d(4, 0, 0), new Point3d(0, 14, 0));
            ents.Add(line0);
            ents.Add(line1);
            ents.Add(line2);

            Matrix3d dis = Matrix3d.Displacement(new Point3d(0, 0, 0).GetVectorTo(p1));
            Matrix3d mat_s = Matrix3d.Scaling(0.4, new Point3d(0, 0, 0));
            // The marker is scaled by 0.4 about the origin, then moved so the origin lands on p1.
            // The leg bases end up 1.6 units either side of p1 and the bar sits 5.6 units above
            // it.
            Matrix3d m = mat_s.PreMultiplyBy(dis);
            // Only Line objects were added to the collection, so the cast in the foreach holds.
            foreach (Line item in ents)
            {
                item.TransformBy(m);
                item.ColorIndex = 2;
                TransientDrawingMode tdm = TransientDrawingMode.DirectTopmost;
                AddTransientOccupiedPoint(item, tdm);
            }
        }
        #endregion

    }

    /// <summary>
    /// Writes each valid traverse course as one comma-separated line with 12 fields, after a header
    /// line.
    /// </summary>
    class Trv2FileExporter
    {
        public Trv2FileExporter()
        {

        }

        internal void Export(string sFilename, System.Windows.Forms.DataGridViewRowCollection rows, List<TraverseSide> traverseSides)
        {
            // A null collection, or more grid rows than sides, stops the export before the file is
            // created. Fewer rows than sides is allowed.
            if (!(rows != null && traverseSides != null)
                || rows.Count > traverseSides.Count)
            {
                throw new ArgumentException("Export method.");
            }
            using (StreamWriter sw = new StreamWriter(sFilename))
            {
                // The header comes from the file format number 2 passed here.
                sw.WriteLine(Utilities.GetTRVFileHeader(2));
                int i = 0;
                foreach (DataGridViewRow row in rows)
                {
                    // Fields not set for a row type stay null, and string.Join writes them as
                    // empty text between the commas.
                    var strings = new string[12];

                    // The index moves forward before the validity check, so rows and sides stay
                    // paired even when invalid sides are skipped.
                    TraverseSide ts = traverseSides[i++];
                    if (!ts.Valid) continue;
                    try
                    {
                        // Cells 10 and 11 go to fields 9 and 10. Cell 11 is read only when cell 10
                        // has a value.
                        var obj = row.Cells[10].Value;
                        if (obj != null)
                        {
                            strings[9] = obj.ToString();
                            var objI = row.Cells[11].Value;
                            if (objI != null)
                                strings[10] = objI.ToString();
                        }

                        // A null type cell throws here. The exception is caught below, and the row
                        // is still written, with any fields set so far.
                        string sType = row.Cells[0].Value.ToString().ToEnglishSide();
                        switch (sType)
                        {
                            case "Point":
                                strings[0] = sType;
                                string sLocation = row.Cells[1].Value.ToString();
                                // Commas in a typed coordinate pair are turned into tabs so they
                                // do not split the comma-separated record.
                                if (sLocation.Contains(","))
                                    sLocation = sLocation.Replace(",", "\t");
                                // Each GetStr_UserinputAndDouble call gets both the text the user
                                // typed and the value computed for the side, along with the number
                                // 2.
                                strings[3] = Utilities.GetStr_UserinputAndLocation(sLocation, ts.Location.ToPoint2d(), 2);
                                strings[1] = Utilities.GetStr_UserinputAndDouble(row.Cells[2].Value.ToString(),
                                                                                 ts.AngleForExport, 2);
                                strings[2] = Utilities.GetStr_UserinputAndDouble(row.Cells[3].Value.ToString(),
                                                                                 ts.Distance, 2);
                                break;
                            case "Line":
                            // Lines and side shots share one layout: the angle goes in field 1 and
                            // the distance in field 2.
                            case "Side Shot":
                                strings[0] = sType;
                                strings[1] = Utilities.GetStr_UserinputAndDouble(row.Cells[2].Value.ToString(),
                                                                                 ts.AngleForExport, 2);
                                strings[2] = Utilities.GetStr_UserinputAndDouble(row.Cells[3].Value.ToString(),
                                                                                 ts.Distance, 2);
                                if (Utilities.isNegativeValueInString(row.Cells[2].Value.ToString()))
                                {

                                }
                                break;
                            case "Chord Arc":
                                // Both arc kinds are written with type "Arc" and told apart by the
                                // fields that are filled: a chord arc carries an angle and a
                                // distance, a radial arc does not.
                                strings[0] = "Arc";
                                strings[1] = Utilities.GetStr_UserinputAndDouble(row.Cells[2].Value.ToString(),
                                                                                 ts.AngleForExport, 2);
                                // No radial-angle cell is read for a chord arc, so the computed
                                // radial angle serves as both the input text and the value.
                                strings[5] = Utilities.GetStr_UserinputAndDouble(ts.CalculatedRadialAngle.
                                                          ToString(), ts.CalculatedRadialAngle, 2);
                                strings[2] = Utilities.GetStr_UserinputAndDouble(row.Cells[3].Value.ToString(),
                                                                                 ts.Distance, 2);
                                strings[6] = Utilities.GetStr_UserinputAndDouble(row.Cells[5].Value.ToString(), ts.Radius, 2);
                                strings[7] = Utilities.GetStr_UserinputAndDouble(row.Cells[6].Value.ToString(), ts.DeltaAngle, 2);
                                string direction = row.Cells[7].Value.ToString();
                                // A direction cell that is not numeric makes double.Parse throw.
                                // The row is then written without fields 8 to 10.
                                strings[8] = Utilities.GetStr_UserinputAndDouble(direction, double.Parse(direction), 2);
                                break;
                            case "Radial Arc":
                                strings[0] = "Arc";
                                // A radial arc takes its radial angle from cell 4 and has no angle
                                // or distance fields.
                                strings[5] = Utilities.GetStr_UserinputAndDouble(row.Cells[4].Value.ToString(), ts.CalculatedRadialAngle, 2);
                                strings[6] = Utilities.GetStr_UserinputAndDouble(row.Cells[5].Value.ToString(), ts.Radius, 2);
                                strings[7] = Utilities.GetStr_UserinputAndDouble(row.Cells[6].Value.ToString(), ts.DeltaAngle, 2);
                                string direction1 = row.Cells[7].Value.ToString();
                                strings[8] = Utilities.GetStr_UserinputAndDouble(direction1, double.Parse(direction1), 2);
                                break;
                            // Unrecognised types still produce a line, holding only the field 9
                            // and 10 values read from cells 10 and 11.
                            default:
                                break;
                        }

                    }
                    catch (Exception e)
                    {
                        Utils.WriteDebugLog(e);
                    }

                    // This runs on the separate fields before they are joined, so it never touches
                    // the commas that separate the fields.
                    Utilities.ReplaceCommaSymbol(strings, false);
                    string str = string.Join(",", strings);
                    sw.WriteLine(str);
                }
            }

        }
    }
}
