/*
 * Keeps a queue of timed flash reports, each with a distance and a compass direction, and turns it
 * into count labels and a circular map painted into a square picture. FlashesProcess drops reports
 * older than the display window and sorts the rest into overhead, vicinity and distant bands by
 * the configured ranges. It records either per-sector flags in dfRegions, when direction finding
 * is fitted, or three plain counters. DrawLines then paints from that stored state, so it should
 * follow FlashesProcess on each refresh. CalcRegions must run beforehand, for the current picture
 * width and ranges, to build the sixteen sector polygons that DrawLines fills. AddFlash and
 * FakeFlashes only append to the queue, and the processing, drawing and region methods do nothing
 * while their connected flag is false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VelvoBex
{
    /// <summary>
    /// Holds all state between calls: the flash queue, the result of the last classification and
    /// cached geometry. One instance therefore has to serve both the processing and the painting of
    /// the same map.
    /// </summary>
    internal class FlashProc
    {
        /// <summary>
        /// Shared by every public method: AddFlash and FakeFlashes append, FlashesProcess removes
        /// expired entries, and DrawLines rotates through it once per paint, leaving order and
        /// contents unchanged. Queue&lt;T&gt; has no locking of its own, so all of these calls need
        /// to happen one at a time.
        /// </summary>
        private readonly Queue<LWClient.FlashInfoStruct> flashQ = new Queue<LWClient.FlashInfoStruct>();
        /// <summary>
        /// Counters used only when no direction finder is fitted: the number of flashes newer than
        /// the warning time in the distant, vicinity and overhead bands. They are zeroed at the
        /// start of each FlashesProcess pass, and DrawLines only tests whether they are above zero.
        /// </summary>
        private int distantFlashesG;
        private int vicinityFlashesG;
        private int overheadFlashesG;
        /// <summary>
        /// Result of the last FlashesProcess pass in direction-finding mode: one flag per compass
        /// sector for the vicinity band, one per sector for the distant band (the D-suffixed
        /// fields), an overhead flag, and counts of flashes that carried no direction.
        /// InitDFRegions clears it before each pass.
        /// </summary>
        private LWClient.DFRegionStruct dfRegions;
        /// <summary>
        /// Form whose labels FlashesProcess writes directly, so FlashesProcess has to run on the
        /// thread that owns the form, as WinForms controls require.
        /// </summary>
        private readonly LWClient mainForm;
        /// <summary>
        /// Set by CalcOH and CalcV during DrawLines. Each Start value is the offset of a circle's
        /// square bounding box from the top-left corner, and each End value is that box's width,
        /// which is the circle's diameter rather than a far edge coordinate. Example: width 220,
        /// dRange 100, ohRange 10 give ohStart 99 and ohEnd 22.
        /// </summary>
        private int ohStart, ohEnd, vStart, vEnd;
        /// <summary>
        /// Closed outlines of the sixteen sector shapes, built by CalcRegions. The Vicin arrays
        /// span from the overhead circle to the vicinity circle, and the Dist arrays span from the
        /// vicinity circle to the map edge. Each holds eleven points, the last repeating the first.
        /// They stay null until CalcRegions runs with the connected flag set.
        /// </summary>
        private Point[] wVicin, eVicin, neVicin, nwVicin, seVicin, swVicin, nVicin, sVicin, wDist, eDist, neDist, nwDist, seDist, swDist, nDist, sDist;


        /// <summary>
        /// Stores only the form reference for label updates. The queue starts empty, and the
        /// geometry arrays stay unset until CalcRegions is called.
        /// </summary>
        public FlashProc(LWClient MainForm)
        {
            mainForm = MainForm;
        }

        /// <summary>
        /// Runs one pass over the queue using three time windows. flashDisplayTime minutes decides
        /// whether a flash is kept and counted at all. nWarnTime decides whether it lights a
        /// vicinity or distant sector, or a plain counter. nAlertTime decides whether a
        /// directionless overhead flash is counted. The band is chosen by distance, with the first
        /// match winning: up to ohRange is overhead, then up to vRange is vicinity, then up to
        /// dRange is distant. A flash beyond dRange is kept but counted nowhere. btdConfiguration
        /// is only read.
        /// </summary>
        public void FlashesProcess(ref LWClient.BTDInfoStruct btdConfiguration, int nAlertTime, int nWarnTime,
            int flashDisplayTime, bool AlertActive, bool WarningActive, bool BTDConnected)
        {
            int overhead;
            int vicin;
            int dist = 0;
            int flashRegion;
            LWClient.FlashInfoStruct flash;
            int qCount;
            // When disconnected the method does nothing at all: expired flashes stay in the queue,
            // and the labels and stored flags keep their previous values.
            if (BTDConnected)
            {
                // The count is read once because expired flashes are not put back and the queue
                // shrinks during the loop. The snapshot makes the loop visit each original entry
                // exactly once while kept entries cycle to the tail.
                qCount = flashQ.Count;
                // These local totals cover the whole display window regardless of the warning or
                // alert time, and they feed only the three count labels.
                overhead = 0;
                vicin = 0;
                dist = 0;

                // The stored state is rebuilt from scratch on every pass, so a sector or counter
                // stays lit only while a qualifying flash is still in the queue.
                overheadFlashesG = 0;
                vicinityFlashesG = 0;
                distantFlashesG = 0;
                InitDFRegions();
                for (var i = 0; i < qCount; i++)
                {
                    // Dequeuing and then conditionally re-enqueuing is the pruning step. A flash
                    // that is not newer than flashDisplayTime minutes is simply not put back and
                    // is gone for good. Surviving flashes return to the tail in their original
                    // order.
                    flash = flashQ.Dequeue();
                    // Example: with flashDisplayTime 15, a flash from 14 minutes ago is kept and
                    // one from 16 minutes ago is dropped. DateTime.Now is read again for each
                    // comparison, so the cut-off moves slightly during a long pass.
                    if (flash.flashTime > DateTime.Now.AddMinutes(-flashDisplayTime))
                    {
                        var flashDistance = flash.flashDistance;
                        // The same dfFitted flag chooses the drawing mode in DrawLines, so both
                        // calls must see the same configuration for the stored state to match what
                        // is painted.
                        if (btdConfiguration.dfFitted)
                        {
                            // Sectors 0 to 7 run clockwise from north; 8 means the report had no
                            // direction.
                            flashRegion = CalcFlashRegion(flash.flashDirection);
                            // Overhead flashes set only the single overhead flag, not a sector.
                            // They set it at any age inside the display window, not just inside
                            // the alert time.
                            if (flashDistance <= btdConfiguration.ohRange)
                            {
                                dfRegions.overhead = true;
                                overhead++;
                                // Only directionless overhead flashes within nAlertTime are
                                // counted here. Overhead flashes that carry a direction add
                                // nothing to any sector or count.
                                if ((flash.flashTime > DateTime.Now.AddMinutes(-nAlertTime)) && flashRegion == 8)
                                    dfRegions.ndOverhead++;
                            }
                            else if (flashDistance <= btdConfiguration.vRange)
                            {
                                // Passing 0 targets the vicinity flags. A directionless flash
                                // increments ndVicinity instead of setting a sector.
                                if (flash.flashTime > DateTime.Now.AddMinutes(-nWarnTime))
                                    SetRegion(0, flashRegion);
                                // The vicinity and distant totals count every flash in the display
                                // window, including those older than the warning time.
                                vicin++;
                            }
                            else if (flashDistance <= btdConfiguration.dRange)
                            {
                                // Any non-zero first argument selects the distant flags, or
                                // ndDistant for a directionless flash.
                                if (flash.flashTime > DateTime.Now.AddMinutes(-nWarnTime))
                                    SetRegion(1, flashRegion);
                                dist++;
                            }
                        }
                        else
                        {
                            // Without direction finding each band is reduced to a single counter.
                            // All three counters, overhead included, use nWarnTime as their
                            // window, and nAlertTime plays no part in this branch.
                            if (flashDistance <= btdConfiguration.ohRange)
                            {
                                if (flash.flashTime > DateTime.Now.AddMinutes(-nWarnTime))
                                    overheadFlashesG++;
                                overhead++;
                            }
                            else if (flashDistance <= btdConfiguration.vRange)
                            {
                                if (flash.flashTime > DateTime.Now.AddMinutes(-nWarnTime))
                                    vicinityFlashesG++;
                                vicin++;
                            }
                            else if (flashDistance <= btdConfiguration.dRange)
                            {
                                if (flash.flashTime > DateTime.Now.AddMinutes(-nWarnTime))
                                    distantFlashesG++;
                                dist++;
                            }
                        }
                        // Each kept flash is put back regardless of its band, so flashes beyond
                        // dRange still reach DrawLines as dots until they expire.
                        flashQ.Enqueue(flash);
                    }
                }
                // These three labels show totals over the whole display window. The three
                // no-direction labels below show only the windowed counts from dfRegions, which
                // stay 0 outside direction-finding mode because only that branch adds to them.
                mainForm.DistantCountLabel.Text = dist.ToString();
                mainForm.VicinityCountLabel.Text = vicin.ToString();
                mainForm.OverheadCountLabel.Text = overhead.ToString();
                mainForm.NoDirectionDistantLabel.Text = dfRegions.ndDistant.ToString();
                mainForm.NoDirectionVicinityLabel.Text = dfRegions.ndVicinity.ToString();
                mainForm.NoDirectionOverheadLabel.Text = dfRegions.ndOverhead.ToString();
                // The non-short-circuit & evaluates both sides, which does no harm here since
                // neither side has effects. A label turns coloured only when the matching active
                // flag is set; otherwise it returns to the system control colour even when its
                // count is above zero.
                if (dfRegions.ndDistant > 0 & WarningActive)
                    mainForm.NoDirectionDistantLabel.BackColor = Color.Yellow;
                else
                    mainForm.NoDirectionDistantLabel.BackColor = SystemColors.Control;
                if (dfRegions.ndVicinity > 0 & WarningActive)
                    mainForm.NoDirectionVicinityLabel.BackColor = Color.Yellow;
                else
                    mainForm.NoDirectionVicinityLabel.BackColor = SystemColors.Control;
                // The overhead label uses AlertActive and red, while the other two use
                // WarningActive and yellow.
                if (dfRegions.ndOverhead > 0 & AlertActive)
                    mainForm.NoDirectionOverheadLabel.BackColor = Color.Red;
                else
                    mainForm.NoDirectionOverheadLabel.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Clears every flag and no-direction count in dfRegions. FlashesProcess calls it at the
        /// start of each connected pass. Because the method is public, calling it at any other time
        /// blanks the sector shading and no-direction counts until the next pass.
        /// </summary>
        public void InitDFRegions()
        {
            dfRegions.north = false;
            dfRegions.northEast = false;
            dfRegions.east = false;
            dfRegions.southEast = false;
            dfRegions.south = false;
            dfRegions.southWest = false;
            dfRegions.west = false;
            dfRegions.northWest = false;
            dfRegions.northD = false;
            dfRegions.northEastD = false;
            dfRegions.eastD = false;
            dfRegions.southEastD = false;
            dfRegions.southD = false;
            dfRegions.southWestD = false;
            dfRegions.westD = false;
            dfRegions.northWestD = false;
            dfRegions.overhead = false;
            // The no-direction counts must restart at zero because SetRegion and the overhead
            // branch only ever add to them.
            dfRegions.ndDistant = 0;
            dfRegions.ndVicinity = 0;
            dfRegions.ndOverhead = 0;
        }

        /// <summary>
        /// Marks one sector in the band chosen by dist: 0 means vicinity and any other value means
        /// distant. Regions 0 to 7 set a flag clockwise from north, so repeated flashes in one
        /// sector still leave just one flag. Region 8 instead increments the band's no-direction
        /// count, so each directionless flash adds one. Any value outside 0 to 8 changes nothing.
        /// </summary>
        private void SetRegion(int dist, int region)
        {
            if (dist == 0)
                switch (region)
                {
                    case 0:
                        dfRegions.north = true;
                        break;
                    case 1:
                        dfRegions.northEast = true;
                        break;
                    case 2:
                        dfRegions.east = true;
                        break;
                    case 3:
                        dfRegions.southEast = true;
                        break;
                    case 4:
                        dfRegions.south = true;
                        break;
                    case 5:
                        dfRegions.southWest = true;
                        break;
                    case 6:
                        dfRegions.west = true;
                        break;
                    case 7:
                        dfRegions.northWest = true;
                        break;
                    case 8:
                        dfRegions.ndVicinity += 1;
                        break;
                }

            else
                switch (region)
                {
                    case 0:
                        dfRegions.northD = true;
                        break;
                    case 1:
                        dfRegions.northEastD = true;
                        break;
                    case 2:
                        dfRegions.eastD = true;
                        break;
                    case 3:
                        dfRegions.southEastD = true;
                        break;
                    case 4:
                        dfRegions.southD = true;
                        break;
                    case 5:
                        dfRegions.southWestD = true;
                        break;
                    case 6:
                        dfRegions.westD = true;
                        break;
                    case 7:
                        dfRegions.northWestD = true;
                        break;
                    case 8:
                        dfRegions.ndDistant += 1;
                        break;
                }
        }

        /// <summary>
        /// Maps a bearing in whole degrees to a 45-degree sector centred on each compass point.
        /// Because dir is an int it can never equal a half-degree boundary, so the strict
        /// comparisons leave no gaps. Example: 223 lies between 202.5 and 247.5 and gives 5, while
        /// 10 or 350 fall through to 0. The value 999 marks a missing direction and gives 8. Any
        /// other value outside 0 to 359, such as -5 or 400, also falls through to 0.
        /// </summary>
        private int CalcFlashRegion(int dir)

        {
            int region;

            if (dir == 999)
            {
                return 8;
            }

            if (dir > 22.5 && dir < 67.5)
                region = 1;
            else if (dir > 67.5 && dir < 112.5)
                region = 2;
            else if (dir > 112.5 && dir < 157.5)
                region = 3;
            else if (dir > 157.5 && dir < 202.5)
                region = 4;
            else if (dir > 202.5 && dir < 247.5)
                region = 5;
            else if (dir > 247.5 && dir < 292.5)
                region = 6;
            else if (dir > 292.5 && dir < 337.5)
                region = 7;
            else
                region = 0;
            return region;
        }

        /// <summary>
        /// Paints the map for a square picture xy pixels wide, centred at (xy/2, xy/2), where the
        /// map edge stands for dRange. Ring radii scale linearly as range * (xy/2) / dRange with
        /// integer division. The method reads the state left by the last FlashesProcess pass and
        /// the polygons from CalcRegions, and it does not reclassify flashes, so a flash that
        /// expires between the two calls is still drawn. Here flashDisplayTime controls only dot
        /// shading.
        /// </summary>
        public void DrawLines(int xy, PaintEventArgs e, ref LWClient.BTDInfoStruct btdConfiguration, int flashDisplayTime,
            bool AlertActive, bool WarningActive, bool BTDConnected)
        {
            int ohadj;
            // π/8 radians, which is 22.5 degrees, the half-width of each compass sector; the
            // spokes are drawn at this angle.
            const double conv = 0.39269908169872414;
            int adjusted;
            Pen blackPen, warningPen;
            // While disconnected this method paints nothing at all, not even the range circles.
            if (BTDConnected)
            {
                // Alpha values of 102 and 115 keep the fills translucent, so the rings and spokes
                // drawn before them show through.
                var alertBrush = new SolidBrush(Color.FromArgb(102, 255, 0, 0));
                var warningBrush = new SolidBrush(Color.FromArgb(115, 255, 255, 0));


                var g = e.Graphics;

                blackPen = new Pen(Color.Black, 2);
                // The initial width is the vicinity band's width in pixels. Example: xy 220,
                // dRange 100, ohRange 10 and vRange 40 give 30 * 110 / 100 = 33. Stroking a circle
                // along the band's middle radius with this width covers the whole band. The same
                // pen is later widened for the distant band.
                warningPen = new Pen(Color.FromArgb(102, 255, 255, 0),
                    (btdConfiguration.vRange - btdConfiguration.ohRange) * (xy / 2) / btdConfiguration.dRange);
                // These calls must come before the midpoint values below and before any circle is
                // drawn, because they fill ohStart, ohEnd, vStart and vEnd. With the example
                // numbers, overhead radius 11 gives ohStart 99 and ohEnd 22, and vicinity radius
                // 44 gives vStart 66 and vEnd 88.
                CalcOH(btdConfiguration.ohRange, xy / 2, btdConfiguration.dRange);
                CalcV(btdConfiguration.vRange, xy / 2, btdConfiguration.dRange);

                // Bounding box of the circle midway between the overhead and vicinity circles.
                // Averaging offsets and diameters gives (99+66)/2 = 82 and (22+88)/2 = 55, a
                // radius of 27.5, midway between 11 and 44.
                ohadj = (ohStart + vStart) / 2;
                var ohadj1 = (ohEnd + vEnd) / 2;

                // The same idea for the distant band, whose outer circle is the map edge at offset
                // 0 with diameter xy. This gives 66/2 = 33 and (88+220)/2 = 154, a radius of 77,
                // midway between 44 and 110.
                var vBarStart = vStart / 2;
                var vBarEnd = (vEnd + xy) / 2;


                // The outer edge is inset by one pixel and shrunk by two so the 2-pixel pen stays
                // inside the picture. The vicinity and overhead circles follow.
                g.DrawArc(blackPen, 1, 1, xy - 2, xy - 2, 0, 360);
                g.DrawArc(blackPen, vStart, vStart, vEnd, vEnd, 0, 360);
                g.DrawArc(blackPen, ohStart, ohStart, ohEnd, ohEnd, 0, 360);
                // dfFitted picks between the sector view, with spokes, sector fills and one dot
                // per flash, and the banded view, which has rings only and no dots.
                if (btdConfiguration.dfFitted)
                {
                    // The two fractions add up to 1, so the border points they give are mirror
                    // images about the centre line. The spokes below start at these points on all
                    // four edges.
                    var ohBarStart = (int) (xy * 0.290909091);
                    var ohBarEnd = (int) (xy * 0.709090909);
                    // The segment from (ohBarStart, 0) to (ohBarEnd, xy) passes through the
                    // centre, so half its length is the distance from a border start point to the
                    // centre.
                    var hyp = (int) (Math.Sqrt(Math.Pow(ohBarEnd - ohBarStart, 2) + Math.Pow(xy, 2))) / 2;
                    // Subtracting the overhead radius in pixels leaves the length from the border
                    // to the overhead circle. The sine and cosine of 22.5 degrees split that
                    // length into a sideways step and an axial step, so each spoke runs inward at
                    // 22.5 degrees from the axis and stops near the overhead circle instead of
                    // crossing it.
                    adjusted = (int) ((hyp - btdConfiguration.ohRange * (xy / 2) / btdConfiguration.dRange) *
                                      Math.Sin(conv));
                    var adjusted2 = (int) ((hyp - btdConfiguration.ohRange * (xy / 2) / btdConfiguration.dRange) *
                                           Math.Cos(conv));
                    // Eight spokes are drawn. The first four start on the top and bottom edges,
                    // stepping adjusted sideways and adjusted2 vertically. The other four start on
                    // the left and right edges with the two steps swapped. Together they mark the
                    // sector boundaries at 22.5, 67.5 and so on around the map.
                    g.DrawLine(blackPen, ohBarStart, 0, ohBarStart + adjusted, adjusted2);
                    g.DrawLine(blackPen, ohBarEnd - adjusted, xy - adjusted2, ohBarEnd, xy);
                    g.DrawLine(blackPen, ohBarEnd, 0, ohBarEnd - adjusted, adjusted2);
                    g.DrawLine(blackPen, ohBarStart + adjusted, xy - adjusted2, ohBarStart, xy);

                    g.DrawLine(blackPen, 0, ohBarStart, adjusted2, ohBarStart + adjusted);
                    g.DrawLine(blackPen, xy - adjusted2, ohBarEnd - adjusted, xy, ohBarEnd);
                    g.DrawLine(blackPen, 0, ohBarEnd, adjusted2, ohBarEnd - adjusted);
                    g.DrawLine(blackPen, xy - adjusted2, ohBarStart + adjusted, xy, ohBarStart);

                    // Each lit sector is filled only while WarningActive is set; when it is clear,
                    // the flags are kept but nothing is shaded. The vicinity and distant sectors
                    // in the same direction can both be filled.
                    if (dfRegions.west & WarningActive)
                        g.FillPolygon(warningBrush, wVicin);
                    if (dfRegions.east & WarningActive)
                        g.FillPolygon(warningBrush, eVicin);
                    if (dfRegions.northEast & WarningActive)
                        g.FillPolygon(warningBrush, neVicin);
                    if (dfRegions.northWest & WarningActive)
                        g.FillPolygon(warningBrush, nwVicin);
                    if (dfRegions.southEast & WarningActive)
                        g.FillPolygon(warningBrush, seVicin);
                    if (dfRegions.southWest & WarningActive)
                        g.FillPolygon(warningBrush, swVicin);
                    if (dfRegions.north & WarningActive)
                        g.FillPolygon(warningBrush, nVicin);
                    if (dfRegions.south & WarningActive)
                        g.FillPolygon(warningBrush, sVicin);
                    if (dfRegions.westD & WarningActive)
                        g.FillPolygon(warningBrush, wDist);
                    if (dfRegions.eastD & WarningActive)
                        g.FillPolygon(warningBrush, eDist);
                    if (dfRegions.northEastD & WarningActive)
                        g.FillPolygon(warningBrush, neDist);
                    if (dfRegions.northWestD & WarningActive)
                        g.FillPolygon(warningBrush, nwDist);
                    if (dfRegions.southEastD & WarningActive)
                        g.FillPolygon(warningBrush, seDist);
                    if (dfRegions.southWestD & WarningActive)
                        g.FillPolygon(warningBrush, swDist);
                    if (dfRegions.northD & WarningActive)
                        g.FillPolygon(warningBrush, nDist);
                    if (dfRegions.southD & WarningActive)
                        g.FillPolygon(warningBrush, sDist);
                    // The overhead disc shares the overhead circle's bounding box and is drawn
                    // after the sector fills, so it sits on top of them.
                    if (dfRegions.overhead & AlertActive)
                        g.FillEllipse(alertBrush, ohStart, ohStart, ohEnd, ohEnd);

                    // Dequeuing and enqueuing in the same step keeps Count fixed, so the loop
                    // visits each flash once and leaves the queue in its original order. Dots are
                    // drawn after, and so on top of, all fills.
                    for (var i = 0; i < flashQ.Count; i++)
                    {
                        var flash = flashQ.Dequeue();
                        Point xydot =
                            CalculateFlashLocation(flash.flashDistance, flash.flashDirection, xy, btdConfiguration.dRange);
                        flashQ.Enqueue(flash);
                        // Age sets the dot's alpha, from 53 for the oldest eighth of the window to
                        // 255 for the newest. A separate brush is created and disposed for each
                        // flash because its colour differs.
                        int shading = CalculateDotShading(flash.flashTime, flashDisplayTime);
                        var dotBrush = new SolidBrush(Color.FromArgb(shading, 0, 0, 0));
                        // An 8-pixel dot centred on the computed point.
                        g.FillEllipse(dotBrush, xydot.X - 4, xydot.Y - 4, 8, 8);
                        dotBrush.Dispose();
                    }
                }
                else
                {
                    // Without direction finding the map shows bands only: a filled overhead disc,
                    // then for each band a ring stroked along its middle and sized to cover it.
                    // Each is gated by its counter and the matching active flag.
                    if (overheadFlashesG > 0 & AlertActive)
                        g.FillEllipse(alertBrush, ohStart, ohStart, ohEnd, ohEnd);
                    if (vicinityFlashesG > 0 & WarningActive)
                        g.DrawArc(warningPen, ohadj, ohadj, ohadj1, ohadj1, 0, 360);
                    if (distantFlashesG > 0 & WarningActive)
                    {
                        // Widening the shared pen changes it for any later use; here this is its
                        // last stroke before disposal. The example numbers give 60 * 110 / 100 =
                        // 66, the gap between radii 44 and 110.
                        warningPen.Width = (btdConfiguration.dRange - btdConfiguration.vRange) * (xy / 2) /
                                          btdConfiguration.dRange;
                        g.DrawArc(warningPen, vBarStart, vBarStart, vBarEnd, vBarEnd, 0, 360);
                    }
                }
                // The Graphics object comes from the paint event and is not disposed here. Only
                // the brushes and pens created above are disposed.
                alertBrush.Dispose();
                warningBrush.Dispose();
                blackPen.Dispose();
                warningPen.Dispose();
            }
        }

        /// <summary>
        /// Turns a range into the square bounding box of its circle. The spacing is the radius in
        /// pixels, and the box starts that far before the centre and is twice that wide. Example:
        /// size 110, radius 10 and dRange 100 give spacing 11, ohStart 99 and ohEnd 22. A dRange of
        /// 0 throws DivideByZeroException from the integer division.
        /// </summary>
        public void CalcOH(int radius, int size, int dRange)
        {
            var ohSpacing1 = size * radius / dRange;
            ohStart = size - ohSpacing1;
            ohEnd = ohSpacing1 * 2;
        }

        /// <summary>
        /// Performs the same calculation as CalcOH for the vicinity range, storing into vStart and
        /// vEnd. Multiplying before dividing leaves a single truncation in the radius.
        /// </summary>
        private void CalcV(int radius, int size, int dRange)
        {
            var vSpacing1 = size * radius / dRange;
            vStart = size - vSpacing1;
            vEnd = vSpacing1 * 2;
        }


        /// <summary>
        /// Converts a bearing clockwise from north and a distance into a pixel on the xy-wide map.
        /// Each quadrant rotates the bearing back into the range 0 to 90 and decides which of the
        /// sine and cosine terms goes to x or to y. Example: dir 45, dist 50, xy 220 and dRange 100
        /// give distance 55, both terms about 38.9, and the point (148, 72).
        /// </summary>
        private Point CalculateFlashLocation(int dist, int dir, int xy, int dRange)
        {
            // The centre of the square map. Screen y grows downward, so north means subtracting
            // from Y.
            var xyCentre = new Point(xy / 2, xy / 2);
            var pPoint = new Point(0, 0);
            double distance, adj, opp;
            var radians = Math.PI * dir / 180;
            if (dir > 0 && dir < 90)
            {
                // The integer arithmetic happens before conversion to double. Example: xy 220,
                // dist 7 and dRange 100 give 110 * 7 = 770, then 770 / 100 = 7, not 7.7.
                distance = xy / 2 * dist / dRange;
                adj = distance * Math.Cos(radians);
                opp = distance * Math.Sin(radians);
                pPoint.X = xyCentre.X + (int) opp;
                pPoint.Y = xyCentre.Y - (int) adj;
            }

            if (dir > 90 && dir < 180)
            {
                // Reassigning dir does not disturb the later tests, because after the subtraction
                // the value is between 1 and 89, which matches none of the remaining range or
                // exact-value checks. Example: 100 becomes 10, with the cosine term going right
                // and the sine term going down, a point just south of east.
                dir = dir - 90;
                radians = Math.PI * dir / 180;
                distance = xy / 2 * dist / dRange;
                adj = distance * Math.Cos(radians);
                opp = distance * Math.Sin(radians);
                pPoint.X = xyCentre.X + (int) adj;
                pPoint.Y = xyCentre.Y + (int) opp;
            }

            if (dir > 180 && dir < 270)
            {
                // Example: 223 becomes 43; the sine term goes left and the cosine term goes down,
                // placing the point south-west of the centre.
                dir = dir - 180;
                radians = Math.PI * dir / 180;
                distance = xy / 2 * dist / dRange;
                adj = distance * Math.Cos(radians);
                opp = distance * Math.Sin(radians);
                pPoint.X = xyCentre.X - (int) opp;
                pPoint.Y = xyCentre.Y + (int) adj;
            }

            if (dir > 270 && dir < 360)
            {
                // In the last quadrant the cosine term goes left and the sine term goes up.
                dir = dir - 270;
                radians = Math.PI * dir / 180;
                distance = xy / 2 * dist / dRange;
                adj = distance * Math.Cos(radians);
                opp = distance * Math.Sin(radians);
                pPoint.X = xyCentre.X - (int) adj;
                pPoint.Y = xyCentre.Y - (int) opp;
            }

            // The four compass points need their own branches because the open ranges above
            // exclude them; without these branches such points would stay at (0, 0).
            if (dir == 0)
            {
                distance = xy / 2 * dist / dRange;
                pPoint.Y = xyCentre.Y - (int) distance;
                pPoint.X = xyCentre.X;
            }

            if (dir == 90)
            {
                distance = xy / 2 * dist / dRange;
                pPoint.X = xyCentre.X + (int) distance;
                pPoint.Y = xyCentre.Y;
            }

            if (dir == 180)
            {
                distance = xy / 2 * dist / dRange;
                pPoint.Y = xyCentre.Y + (int) distance;
                pPoint.X = xyCentre.X;
            }

            if (dir == 270)
            {
                distance = xy / 2 * dist / dRange;
                pPoint.X = xyCentre.X - (int) distance;
                pPoint.Y = xyCentre.Y;
            }

            // A missing direction places the dot at (xy + 20, xy + 20), past the xy square in both
            // axes. Any other bearing outside 0 to 359 matches no branch and leaves the point at
            // (0, 0), the top-left corner.
            if (dir == 999)
            {
                pPoint.X = xy + 20;
                pPoint.Y = xy + 20;
            }

            return pPoint;
        }

        /// <summary>
        /// Splits the display window into eight equal slices of chunk seconds and gives each slice
        /// an alpha value, each step about 1.25 times the previous one, rising from 53 to 255.
        /// Example: flashdisplayTime 16 gives chunk 120 s. A flash 3 minutes old sits 780 s after
        /// the window start, between 6 and 7 chunks, so it gets 204. A flash older than the window
        /// gets 53 from the first test.
        /// </summary>
        private int CalculateDotShading(DateTime flashTime, int flashdisplayTime)
        {
            // The default of 255 applies only when none of the tests below match, which is the
            // case for timestamps past the end of the eighth slice.
            var shade = 255;
            var fdt = DateTime.Now.AddMinutes(-flashdisplayTime);
            // Seconds per slice, truncated. A 15-minute window gives 900/8 = 112, so the eighth
            // slice ends at 896 s, 4 s before now, and flashes in those last seconds get 255 from
            // the default. A 0-minute window gives chunk 0, and every flash stamped at or before
            // now gets 53.
            var chunk = flashdisplayTime * 60 / 8;
            if (flashTime <= fdt.AddSeconds(chunk))
                shade = 53;
            else if (flashTime > fdt.AddSeconds(chunk) && flashTime <= fdt.AddSeconds(2 * chunk))
                shade = 66;
            else if (flashTime > fdt.AddSeconds(2 * chunk) && flashTime <= fdt.AddSeconds(3 * chunk))
                shade = 83;
            else if (flashTime > fdt.AddSeconds(3 * chunk) && flashTime <= fdt.AddSeconds(4 * chunk))
                shade = 104;
            else if (flashTime > fdt.AddSeconds(4 * chunk) && flashTime <= fdt.AddSeconds(5 * chunk))
                shade = 130;
            else if (flashTime > fdt.AddSeconds(5 * chunk) && flashTime <= fdt.AddSeconds(6 * chunk))
                shade = 163;
            else if (flashTime > fdt.AddSeconds(6 * chunk) && flashTime <= fdt.AddSeconds(7 * chunk))
                shade = 204;
            else if (flashTime > fdt.AddSeconds(7 * chunk) && flashTime <= fdt.AddSeconds(8 * chunk))
                shade = 255;
            return shade;
        }

        /// <summary>
        /// Rebuilds all sixteen polygons from the picture box width and the configured ranges. Only
        /// Width is used, for both x and y, so the shapes line up with the map only when the box is
        /// square and its width equals the xy passed to DrawLines. Call it again after the size or
        /// ranges change. While disconnected it does nothing, leaving any earlier polygons in
        /// place.
        /// </summary>
        public void CalcRegions(LWClient.BTDInfoStruct btdConfiguration, PictureBox flashMapBox, bool BTDConnected)
        {
            if (BTDConnected)
            {
                // The order of these calls does not matter, since each builder fills only its own
                // array.
                CalcWRegion(btdConfiguration, flashMapBox);
                CalcNWRegion(btdConfiguration, flashMapBox);
                CalcNRegion(btdConfiguration, flashMapBox);
                CalcNERegion(btdConfiguration, flashMapBox);
                CalcERegion(btdConfiguration, flashMapBox);
                CalcSERegion(btdConfiguration, flashMapBox);
                CalcSRegion(btdConfiguration, flashMapBox);
                CalcSWRegion(btdConfiguration, flashMapBox);
                CalcWDistantRegion(btdConfiguration, flashMapBox);
                CalcNWDistantRegion(btdConfiguration, flashMapBox);
                CalcNDistantRegion(btdConfiguration, flashMapBox);
                CalcNEDistantRegion(btdConfiguration, flashMapBox);
                CalcEDistantRegion(btdConfiguration, flashMapBox);
                CalcSEDistantRegion(btdConfiguration, flashMapBox);
                CalcSDistantRegion(btdConfiguration, flashMapBox);
                CalcSWDistantRegion(btdConfiguration, flashMapBox);
            }
        }

        /// <summary>
        /// Builds the west vicinity sector, 22.5 degrees either side of due west. Angles are
        /// measured from the horizontal axis, with CalcAdj giving the x offset and CalcOpp the y
        /// offset. The outline walks the outer (vicinity) arc from 22.5 degrees above west through
        /// 11.25 and 0 to 22.5 below (p2 to p6), then returns along the inner (overhead) arc (p7 to
        /// p10), and p11 repeats p1. Example: width 220, dRange 100 and ohRange 10 give an inner
        /// radius of 11 and p1 = (100, 106).
        /// </summary>
        private void CalcWRegion(LWClient.BTDInfoStruct btdConfiguration, PictureBox flashMapBox)
        {
            var p1 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5));
            var p2 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p3 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25)
            );
            var p4 = new Point(
                flashMapBox.Width / 2 - btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange,
                flashMapBox.Width / 2
            );
            var p5 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25)
            );
            var p6 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p7 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p8 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25)
            );
            var p9 = new Point(
                flashMapBox.Width / 2 - btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange,
                flashMapBox.Width / 2
            );
            var p10 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25)
            );
            var p11 = p1;
            wVicin = new[] {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11};
        }

        /// <summary>
        /// Mirror of the west sector about the vertical centre line: every x offset is added
        /// instead of subtracted, and the y offsets are unchanged.
        /// </summary>
        private void CalcERegion(LWClient.BTDInfoStruct btdConfiguration, PictureBox flashMapBox)
        {
            var p1 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5));
            var p2 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p3 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25)
            );
            var p4 = new Point(
                flashMapBox.Width / 2 + btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange,
                flashMapBox.Width / 2
            );
            var p5 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25)
            );
            var p6 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p7 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p8 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25)
            );
            var p9 = new Point(
                flashMapBox.Width / 2 + btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange,
                flashMapBox.Width / 2
            );
            var p10 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25)
            );
            var p11 = p1;
            eVicin = new[] {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11};
        }

        /// <summary>
        /// North-east vicinity sector, between 22.5 and 67.5 degrees above the east axis, which
        /// matches bearings 22.5 to 67.5. The outer arc runs p2 to p6 at 67.5, 56.25, 45, 33.75 and
        /// 22.5 degrees, and the inner arc returns through p7 to p10, so each arc is approximated
        /// by four straight segments.
        /// </summary>
        private void CalcNERegion(LWClient.BTDInfoStruct btdConfiguration, PictureBox flashMapBox)
        {
            var p1 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p2 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p3 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25)
            );
            var p4 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45)
            );
            var p5 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75)
            );
            var p6 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p7 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p8 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75)
            );
            var p9 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45)
            );
            var p10 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25)
            );
            var p11 = p1;
            neVicin = new[] {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11};
        }

        /// <summary>
        /// Mirror of the north-east sector about the vertical centre line, with the x offsets
        /// subtracted.
        /// </summary>
        private void CalcNWRegion(LWClient.BTDInfoStruct btdConfiguration, PictureBox flashMapBox)
        {
            var p1 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p2 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p3 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25)
            );
            var p4 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45)
            );
            var p5 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75)
            );
            var p6 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p7 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p8 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75)
            );
            var p9 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45)
            );
            var p10 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25)
            );
            var p11 = p1;
            nwVicin = new[] {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11};
        }

        /// <summary>
        /// Mirror of the north-east sector about the horizontal centre line; the y offsets are
        /// added, which moves points down on screen.
        /// </summary>
        private void CalcSERegion(LWClient.BTDInfoStruct btdConfiguration, PictureBox flashMapBox)
        {
            var p1 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p2 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p3 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25)
            );
            var p4 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45)
            );
            var p5 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75)
            );
            var p6 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p7 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p8 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75)
            );
            var p9 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45)
            );
            var p10 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25)
            );
            var p11 = p1;
            seVicin = new[] {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11};
        }

        /// <summary>
        /// Both offsets mirrored relative to the north-east sector: x is subtracted and y is added.
        /// </summary>
        private void CalcSWRegion(LWClient.BTDInfoStruct btdConfiguration, PictureBox flashMapBox)
        {
            var p1 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p2 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p3 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25)
            );
            var p4 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45)
            );
            var p5 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75)
            );
            var p6 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p7 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p8 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75)
            );
            var p9 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45)
            );
            var p10 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25)
            );
            var p11 = p1;
            swVicin = new[] {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11};
        }

        /// <summary>
        /// North vicinity sector. Its outer arc runs from 67.5 degrees above the west axis, through
        /// 78.75, straight up at p4, then through 78.75 and 67.5 on the east side, and the inner
        /// arc returns the same way at the overhead radius. The straight-up points use the scaled
        /// radius directly, since the sine of 90 degrees is 1.
        /// </summary>
        private void CalcNRegion(LWClient.BTDInfoStruct btdConfiguration, PictureBox flashMapBox)
        {
            var p1 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p2 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p3 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75)
            );
            var p4 = new Point(
                flashMapBox.Width / 2,
                flashMapBox.Width / 2 - btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange
            );
            var p5 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75)
            );
            var p6 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p7 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p8 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75)
            );
            var p9 = new Point(
                flashMapBox.Width / 2,
                flashMapBox.Width / 2 - btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange
            );
            var p10 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75)
            );
            var p11 = p1;
            nVicin = new[] {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11};
        }

        /// <summary>
        /// Mirror of the north sector about the horizontal centre line.
        /// </summary>
        private void CalcSRegion(LWClient.BTDInfoStruct btdConfiguration, PictureBox flashMapBox)
        {
            var p1 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p2 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p3 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75)
            );
            var p4 = new Point(
                flashMapBox.Width / 2,
                flashMapBox.Width / 2 + btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange
            );
            var p5 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75)
            );
            var p6 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p7 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p8 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75)
            );
            var p9 = new Point(
                flashMapBox.Width / 2,
                flashMapBox.Width / 2 + btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange
            );
            var p10 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.ohRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75)
            );
            var p11 = p1;
            sVicin = new[] {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11};
        }

        /// <summary>
        /// West sector of the distant band. The inner edge lies on the vicinity circle and the
        /// outer edge on the map edge at radius Width/2, so p4 is (0, Width/2) on the left border.
        /// The point order matches the vicinity shapes: outer arc p2 to p6, inner arc p7 to p10,
        /// and p11 closing on p1.
        /// </summary>
        private void CalcWDistantRegion(LWClient.BTDInfoStruct btdConfiguration, PictureBox flashMapBox)
        {
            var p1 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p2 = new Point(flashMapBox.Width / 2 - CalcAdj(flashMapBox.Width / 2, 22.5),
                flashMapBox.Width / 2 - CalcOpp(flashMapBox.Width / 2, 22.5));
            var p3 = new Point(flashMapBox.Width / 2 - CalcAdj(flashMapBox.Width / 2, 11.25),
                flashMapBox.Width / 2 - CalcOpp(flashMapBox.Width / 2, 11.25));
            var p4 = new Point(0, flashMapBox.Width / 2);
            var p5 = new Point(flashMapBox.Width / 2 - CalcAdj(flashMapBox.Width / 2, 11.25),
                flashMapBox.Width / 2 + CalcOpp(flashMapBox.Width / 2, 11.25));
            var p6 = new Point(flashMapBox.Width / 2 - CalcAdj(flashMapBox.Width / 2, 22.5),
                flashMapBox.Width / 2 + CalcOpp(flashMapBox.Width / 2, 22.5));
            var p7 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p8 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25)
            );
            var p9 = new Point(flashMapBox.Width / 2 - btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange,
                flashMapBox.Width / 2);
            var p10 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25)
            );
            var p11 = p1;
            wDist = new[] {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11};
        }

        /// <summary>
        /// Mirror of the west distant sector. Its p4 sits at x = Width/2 + Width/2, which is one
        /// pixel short of Width when the width is odd.
        /// </summary>
        private void CalcEDistantRegion(LWClient.BTDInfoStruct btdConfiguration, PictureBox flashMapBox)
        {
            var p1 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p2 = new Point(flashMapBox.Width / 2 + CalcAdj(flashMapBox.Width / 2, 22.5),
                flashMapBox.Width / 2 - CalcOpp(flashMapBox.Width / 2, 22.5));
            var p3 = new Point(flashMapBox.Width / 2 + CalcAdj(flashMapBox.Width / 2, 11.25),
                flashMapBox.Width / 2 - CalcOpp(flashMapBox.Width / 2, 11.25));
            var p4 = new Point(flashMapBox.Width / 2 + flashMapBox.Width / 2, flashMapBox.Width / 2);
            var p5 = new Point(flashMapBox.Width / 2 + CalcAdj(flashMapBox.Width / 2, 11.25),
                flashMapBox.Width / 2 + CalcOpp(flashMapBox.Width / 2, 11.25));
            var p6 = new Point(flashMapBox.Width / 2 + CalcAdj(flashMapBox.Width / 2, 22.5),
                flashMapBox.Width / 2 + CalcOpp(flashMapBox.Width / 2, 22.5));
            var p7 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p8 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25)
            );
            var p9 = new Point(flashMapBox.Width / 2 + btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange,
                flashMapBox.Width / 2);
            var p10 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 11.25)
            );
            var p11 = p1;
            eDist = new[] {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11};
        }

        /// <summary>
        /// Uses the same angles as the north-east vicinity sector, with the vicinity radius as the
        /// inner edge and Width/2 as the outer edge.
        /// </summary>
        private void CalcNEDistantRegion(LWClient.BTDInfoStruct btdConfiguration, PictureBox flashMapBox)
        {
            var p1 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p2 = new Point(flashMapBox.Width / 2 + CalcAdj(flashMapBox.Width / 2, 67.5),
                flashMapBox.Width / 2 - CalcOpp(flashMapBox.Width / 2, 67.5));
            var p3 = new Point(flashMapBox.Width / 2 + CalcAdj(flashMapBox.Width / 2, 56.25),
                flashMapBox.Width / 2 - CalcOpp(flashMapBox.Width / 2, 56.25));
            var p4 = new Point(flashMapBox.Width / 2 + CalcAdj(flashMapBox.Width / 2, 45),
                flashMapBox.Width / 2 - CalcOpp(flashMapBox.Width / 2, 45));
            var p5 = new Point(flashMapBox.Width / 2 + CalcAdj(flashMapBox.Width / 2, 33.75),
                flashMapBox.Width / 2 - CalcOpp(flashMapBox.Width / 2, 33.75));
            var p6 = new Point(flashMapBox.Width / 2 + CalcAdj(flashMapBox.Width / 2, 22.5),
                flashMapBox.Width / 2 - CalcOpp(flashMapBox.Width / 2, 22.5));
            var p7 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p8 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75)
            );
            var p9 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45)
            );
            var p10 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25)
            );
            var p11 = p1;
            neDist = new[] {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11};
        }

        /// <summary>
        /// Mirror of the north-east distant sector, with the x offsets subtracted.
        /// </summary>
        private void CalcNWDistantRegion(LWClient.BTDInfoStruct btdConfiguration, PictureBox flashMapBox)
        {
            var p1 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p2 = new Point(flashMapBox.Width / 2 - CalcAdj(flashMapBox.Width / 2, 67.5),
                flashMapBox.Width / 2 - CalcOpp(flashMapBox.Width / 2, 67.5));
            var p3 = new Point(flashMapBox.Width / 2 - CalcAdj(flashMapBox.Width / 2, 56.25),
                flashMapBox.Width / 2 - CalcOpp(flashMapBox.Width / 2, 56.25));
            var p4 = new Point(flashMapBox.Width / 2 - CalcAdj(flashMapBox.Width / 2, 45),
                flashMapBox.Width / 2 - CalcOpp(flashMapBox.Width / 2, 45));
            var p5 = new Point(flashMapBox.Width / 2 - CalcAdj(flashMapBox.Width / 2, 33.75),
                flashMapBox.Width / 2 - CalcOpp(flashMapBox.Width / 2, 33.75));
            var p6 = new Point(flashMapBox.Width / 2 - CalcAdj(flashMapBox.Width / 2, 22.5),
                flashMapBox.Width / 2 - CalcOpp(flashMapBox.Width / 2, 22.5));
            var p7 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p8 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75)
            );
            var p9 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45)
            );
            var p10 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25)
            );
            var p11 = p1;
            nwDist = new[] {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11};
        }

        /// <summary>
        /// Mirror of the north-east distant sector, with the y offsets added.
        /// </summary>
        private void CalcSEDistantRegion(LWClient.BTDInfoStruct btdConfiguration, PictureBox flashMapBox)
        {
            var p1 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p2 = new Point(flashMapBox.Width / 2 + CalcAdj(flashMapBox.Width / 2, 67.5),
                flashMapBox.Width / 2 + CalcOpp(flashMapBox.Width / 2, 67.5));
            var p3 = new Point(flashMapBox.Width / 2 + CalcAdj(flashMapBox.Width / 2, 56.25),
                flashMapBox.Width / 2 + CalcOpp(flashMapBox.Width / 2, 56.25));
            var p4 = new Point(flashMapBox.Width / 2 + CalcAdj(flashMapBox.Width / 2, 45),
                flashMapBox.Width / 2 + CalcOpp(flashMapBox.Width / 2, 45));
            var p5 = new Point(flashMapBox.Width / 2 + CalcAdj(flashMapBox.Width / 2, 33.75),
                flashMapBox.Width / 2 + CalcOpp(flashMapBox.Width / 2, 33.75));
            var p6 = new Point(flashMapBox.Width / 2 + CalcAdj(flashMapBox.Width / 2, 22.5),
                flashMapBox.Width / 2 + CalcOpp(flashMapBox.Width / 2, 22.5));
            var p7 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p8 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75)
            );
            var p9 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45)
            );
            var p10 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25)
            );
            var p11 = p1;
            seDist = new[] {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11};
        }

        /// <summary>
        /// Both offsets mirrored relative to the north-east distant sector.
        /// </summary>
        private void CalcSWDistantRegion(LWClient.BTDInfoStruct btdConfiguration, PictureBox flashMapBox)
        {
            var p1 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p2 = new Point(flashMapBox.Width / 2 - CalcAdj(flashMapBox.Width / 2, 67.5),
                flashMapBox.Width / 2 + CalcOpp(flashMapBox.Width / 2, 67.5));
            var p3 = new Point(flashMapBox.Width / 2 - CalcAdj(flashMapBox.Width / 2, 56.25),
                flashMapBox.Width / 2 + CalcOpp(flashMapBox.Width / 2, 56.25));
            var p4 = new Point(flashMapBox.Width / 2 - CalcAdj(flashMapBox.Width / 2, 45),
                flashMapBox.Width / 2 + CalcOpp(flashMapBox.Width / 2, 45));
            var p5 = new Point(flashMapBox.Width / 2 - CalcAdj(flashMapBox.Width / 2, 33.75),
                flashMapBox.Width / 2 + CalcOpp(flashMapBox.Width / 2, 33.75));
            var p6 = new Point(flashMapBox.Width / 2 - CalcAdj(flashMapBox.Width / 2, 22.5),
                flashMapBox.Width / 2 + CalcOpp(flashMapBox.Width / 2, 22.5));
            var p7 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 22.5)
            );
            var p8 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 33.75)
            );
            var p9 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 45)
            );
            var p10 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 56.25)
            );
            var p11 = p1;
            swDist = new[] {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11};
        }

        /// <summary>
        /// North distant sector; its outer apex p4 lies on the top border.
        /// </summary>
        private void CalcNDistantRegion(LWClient.BTDInfoStruct btdConfiguration, PictureBox flashMapBox)
        {
            var p1 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p2 = new Point(flashMapBox.Width / 2 - CalcAdj(flashMapBox.Width / 2, 67.5),
                flashMapBox.Width / 2 - CalcOpp(flashMapBox.Width / 2, 67.5));
            var p3 = new Point(flashMapBox.Width / 2 - CalcAdj(flashMapBox.Width / 2, 78.75),
                flashMapBox.Width / 2 - CalcOpp(flashMapBox.Width / 2, 78.75));
            // Width/2 - Width/2 is always 0, which places the apex on the top edge.
            var p4 = new Point(flashMapBox.Width / 2, flashMapBox.Width / 2 - flashMapBox.Width / 2);
            var p5 = new Point(flashMapBox.Width / 2 + CalcAdj(flashMapBox.Width / 2, 78.75),
                flashMapBox.Width / 2 - CalcOpp(flashMapBox.Width / 2, 78.75));
            var p6 = new Point(flashMapBox.Width / 2 + CalcAdj(flashMapBox.Width / 2, 67.5),
                flashMapBox.Width / 2 - CalcOpp(flashMapBox.Width / 2, 67.5));
            var p7 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p8 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75)
            );
            var p9 = new Point(flashMapBox.Width / 2,
                flashMapBox.Width / 2 - btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange);
            var p10 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75),
                flashMapBox.Width / 2 - CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75)
            );
            var p11 = p1;
            nDist = new[] {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11};
        }

        /// <summary>
        /// Mirror of the north distant sector; its outer apex p4 is at y = Width/2 + Width/2 on the
        /// bottom border.
        /// </summary>
        private void CalcSDistantRegion(LWClient.BTDInfoStruct btdConfiguration, PictureBox flashMapBox)
        {
            var p1 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p2 = new Point(flashMapBox.Width / 2 - CalcAdj(flashMapBox.Width / 2, 67.5),
                flashMapBox.Width / 2 + CalcOpp(flashMapBox.Width / 2, 67.5));
            var p3 = new Point(flashMapBox.Width / 2 - CalcAdj(flashMapBox.Width / 2, 78.75),
                flashMapBox.Width / 2 + CalcOpp(flashMapBox.Width / 2, 78.75));
            var p4 = new Point(flashMapBox.Width / 2, flashMapBox.Width / 2 + flashMapBox.Width / 2);
            var p5 = new Point(flashMapBox.Width / 2 + CalcAdj(flashMapBox.Width / 2, 78.75),
                flashMapBox.Width / 2 + CalcOpp(flashMapBox.Width / 2, 78.75));
            var p6 = new Point(flashMapBox.Width / 2 + CalcAdj(flashMapBox.Width / 2, 67.5),
                flashMapBox.Width / 2 + CalcOpp(flashMapBox.Width / 2, 67.5));
            var p7 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 67.5)
            );
            var p8 = new Point(
                flashMapBox.Width / 2 + CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75)
            );
            var p9 = new Point(flashMapBox.Width / 2,
                flashMapBox.Width / 2 + btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange);
            var p10 = new Point(
                flashMapBox.Width / 2 - CalcAdj(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75),
                flashMapBox.Width / 2 + CalcOpp(btdConfiguration.vRange * flashMapBox.Width / 2 / btdConfiguration.dRange, 78.75)
            );
            var p11 = p1;
            sDist = new[] {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11};
        }

        /// <summary>
        /// The side adjacent to the angle for a given hypotenuse: hyp times the cosine of ang
        /// degrees, truncated toward zero by the int cast. Example: hyp 44 and ang 45 give 31.
        /// </summary>
        private int CalcAdj(int hyp, double ang)
        {
            var rads = Math.PI * ang / 180;
            return (int) (hyp * Math.Cos(rads));
        }

        /// <summary>
        /// The opposite side: hyp times the sine of ang degrees, truncated the same way, so each
        /// coordinate can fall up to one pixel short of the true arc. Example: hyp 44 and ang 22.5
        /// give 16.
        /// </summary>
        private int CalcOpp(int hyp, double ang)
        {
            var rads = Math.PI * ang / 180;
            return (int) (hyp * Math.Sin(rads));
        }

        /// <summary>
        /// Adds one synthetic flash stamped with the current time, with direction 223 (sector 5 in
        /// CalcFlashRegion) and distance 642; the band it lands in depends on the configured
        /// ranges. Each call adds another flash, and like any flash it drops out once it is older
        /// than the display window.
        /// </summary>
        public void FakeFlashes()
        {
            var flash = new LWClient.FlashInfoStruct
            {
                flashMillisec = 0,
                flashTime = DateTime.Now.AddMinutes(0),
                flashDistance = 642,
                flashDirection = 223
            };
            flashQ.Enqueue(flash);
        }

        /// <summary>
        /// Appends without any check. Range, direction and age are only evaluated later, by
        /// FlashesProcess and DrawLines, and duplicates are kept and counted separately.
        /// </summary>
        public void AddFlash(LWClient.FlashInfoStruct flash)
        {
            flashQ.Enqueue(flash);
        }
    }
}
