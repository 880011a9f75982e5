/*
 * A Windows Forms control that shows a client-sized window onto a bitmap, which can be zoomed in
 * steps and dragged with the left mouse button. Each zoom change scales the source bitmap once
 * into a zoomed copy, and painting only copies the rectangle at the crop location out of that
 * copy. Dragging moves the crop location against the pointer, and Replace keeps it inside the
 * copy's edges when StopEdges is on. Frames are composed in an offscreen bitmap that is rebuilt on
 * resize, and the background paint is suppressed, so each frame reaches the screen in a single
 * copy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEVEX.FrameWork20.MobileControls
{
        public class TouchPictureBox : System.Windows.Forms.Control
        {
                // private Members
                //
                private Bitmap       _bPicture;
                /// <summary>
                /// Top-left corner, in zoomed-picture pixels, of the area shown in the control.
                /// </summary>
                private Point        _pCropLocation;
                private bool         _bStopEdges ;
                /// <summary>
                /// Zoom as a percentage, with _dZoom holding the same value as a factor (150 gives
                /// 1.5); Zoom, ZoomIn and ZoomOut update both together.
                /// </summary>
                private int          _iZoom;
                private int          _iZoomMin;
                private int          _iZoomMax;
                private double       _dZoom;
                private int          _iZoomStep;
                private bool         _bBorderVisible;
                private Color        _cBorderColor;
                /// <summary>
                /// The pointer position last seen: set by the tap, then by each drag step.
                /// </summary>
                private int          _iLastTapX ;
                private int          _iLastTapY ;
                /// <summary>
                /// The picture scaled by _dZoom. At 100% it is the same object as _bPicture rather
                /// than a copy, which is why disposal checks identity first.
                /// </summary>
                private Bitmap       _bZoomedPicture;
                /// <summary>
                /// Paint buffer matching ClientSize, created in OnPaint if missing and replaced in
                /// OnResize.
                /// </summary>
                private Bitmap          _bOffscreen;

                // Public Members
                //
                public TouchPictureBox()
                {
                        // The defaults allow 25 to 200 percent in steps of 25, so four ZoomIn
                        // calls from 100 reach 200.
                        _bPicture         = null;
                        _pCropLocation    = new Point(0,0);
                        _bStopEdges       = true;
                        _iZoom            = 100;
                        _dZoom            = 1.0;
                        _iZoomMin         = 25;
                        _iZoomMax         = 200;
                        _iZoomStep        = 25;
                        _bBorderVisible   = false ;
                        _cBorderColor     = Color.Black ;
                }

                public Color BorderColor
                {
                        get  { return _cBorderColor; } 
                        set { _cBorderColor = value ; Invalidate() ;}
                }

                public bool BorderVisible
                {
                        get { return _bBorderVisible; }
                        set { _bBorderVisible = value ; Invalidate(); }
                }


                public Point CropLocation
                {
                        get { return _pCropLocation; }
                        set { _pCropLocation = value; Invalidate(); }
                }

                /// <summary>
                /// A new picture is rescaled at the current zoom, but the crop location is kept as
                /// it was.
                /// </summary>
                public Bitmap Picture
                {
                        get { return _bPicture; }
                        // A zoomed picture that is the old picture itself is the caller's, so it is
                        // let go here rather than disposed with the zoomed copies.
                        set { if (_bZoomedPicture == _bPicture) _bZoomedPicture = null; _bPicture = value; CreateZoomedPicture(); Invalidate(); }
                }

                public bool StopEdges
                {
                        get { return _bStopEdges; }
                        set { _bStopEdges = value; Invalidate(); }
                }

                public int Zoom
                {
                        get { return _iZoom; }
                        // The factor is derived before rescaling, and Replace runs afterwards
                        // because the zoomed size has changed.
                        set { _iZoom = value; _dZoom = _iZoom / 100.0; CreateZoomedPicture() ; Replace() ; Invalidate(); }
                }

                public int ZoomMin
                {
                        get { return _iZoomMin; }
                        // A minimum raised above the current zoom pulls Zoom up through its
                        // setter, which rescales, re-clamps and repaints.
                        set { _iZoomMin = value; if (Zoom < _iZoomMin) Zoom=_iZoomMin ; }
                }

                public int ZoomMax
                {
                        get { return _iZoomMax; }
                        set { _iZoomMax = value; if (Zoom > _iZoomMax) Zoom=_iZoomMax ; }
                }

                public int ZoomStep
                {
                        get { return _iZoomStep; }
                        set { _iZoomStep = value ; Invalidate(); }
                }

                public void CenterPicture()
                {
                        // Half the overflow on each axis: a 400-wide zoomed picture in a 240-wide
                        // control gives x = 80. A picture smaller than the control gives 0, so it
                        // sits at the top-left corner.
                        int x = System.Math.Max(0, ((_bZoomedPicture.Width - Size.Width) / 2)) ;
                        int y = System.Math.Max(0, ((_bZoomedPicture.Height - Size.Height) / 2)) ;
                        CropLocation = new Point(x,y) ;
                }

                private void CreateZoomedPicture()
                {
                        if (_bPicture != null)
                        {
                                // The zoomed copy made for the previous zoom is released first.
                                if (_bZoomedPicture != null && _bZoomedPicture != _bPicture)
                                        _bZoomedPicture.Dispose() ;
                                // At 100% the source is used directly and no copy is made.
                                if (_iZoom == 100)
                                        _bZoomedPicture = _bPicture ;
                                else
                                {
                                        // The size is truncated by the int cast, so 75% of a
                                        // 101-pixel-wide picture gives 75.
                                        _bZoomedPicture = new Bitmap((int)(_bPicture.Width * _dZoom), (int)(_bPicture.Height * _dZoom)) ;
                                        Graphics g = Graphics.FromImage(_bZoomedPicture) ;
                                        // The copy is filled with BackColor before the scaled
                                        // image is drawn onto it.
                                        g.Clear(BackColor) ;
                                        Rectangle DstRect = new Rectangle(0, 0, _bZoomedPicture.Width, _bZoomedPicture.Height) ;
                                        Rectangle SrcRect = new Rectangle(0, 0, _bPicture.Width, _bPicture.Height) ;
                                        g.DrawImage(_bPicture, DstRect, SrcRect, GraphicsUnit.Pixel);
                                        g.Dispose() ;
                                }
                        }
                }

                private void Replace()
                {
                        // Without a picture there is nothing to clamp against.
                        if (_bStopEdges && _bZoomedPicture != null)
                        {
                                // The largest allowed X is the zoomed width minus the client
                                // width, e.g. 400 - 240 = 160. The zero check comes after this
                                // one, so when the picture is narrower than the control the
                                // negative limit is replaced and X ends at 0. Y follows the same
                                // order.
                                if (_pCropLocation.X > (_bZoomedPicture.Width - ClientSize.Width))
                                {
                                        _pCropLocation.X = _bZoomedPicture.Width - ClientSize.Width ;
                                }
                                if (_pCropLocation.X < 0)
                                {
                                        _pCropLocation.X = 0 ;
                                }
                                if (_pCropLocation.Y > (_bZoomedPicture.Height - ClientSize.Height))
                                {
                                        _pCropLocation.Y = _bZoomedPicture.Height - ClientSize.Height ;
                                }
                                if (_pCropLocation.Y < 0)
                                {
                                        _pCropLocation.Y = 0 ;
                                }
                        }
                }

                public void ZoomIn()
                {
                        // Steps up but stops at ZoomMax, so 175 + 25 lands on 200. At the maximum,
                        // NewZoom equals _iZoom and nothing is rebuilt or repainted.
                        int NewZoom = System.Math.Min(_iZoomMax, _iZoom + _iZoomStep) ;
                        if (NewZoom != _iZoom)
                        {
                                _iZoom = NewZoom ;
                                _dZoom = _iZoom / 100.0 ;
                                CreateZoomedPicture() ;
                                Invalidate(); 
                        }
                }

                public void ZoomOut()
                {
                        // Steps down but stops at ZoomMin. Replace follows because the old crop
                        // may now lie beyond the smaller picture's edges.
                        int NewZoom = System.Math.Max(_iZoomMin, _iZoom - _iZoomStep) ;
                        if (NewZoom != _iZoom)
                        {
                                _iZoom = NewZoom ;
                                _dZoom = _iZoom / 100.0 ;
                                CreateZoomedPicture() ;
                                Replace() ;
                                Invalidate(); 
                        }
                }

                protected override void OnMouseDown(MouseEventArgs e)
                {
                        if (e.Button == MouseButtons.Left)
                        {
                                // Records the start point, so the first move measures its distance
                                // from the tap.
                                _iLastTapX = e.X  ;
                                _iLastTapY = e.Y  ;
                        }
                }

                protected override void OnMouseMove(MouseEventArgs e)
                {
                        if (e.Button == MouseButtons.Left)
                        {
                                // The crop moves by the negated pointer delta: dragging 10 pixels
                                // right lowers X by 10, so the picture follows the finger.
                                _pCropLocation.X -= (e.X - _iLastTapX) ;
                                _pCropLocation.Y -= (e.Y - _iLastTapY) ;
                                Replace() ;
                                // Updating after each step means the next move adds only its own
                                // new distance.
                                _iLastTapX = e.X  ;
                                _iLastTapY = e.Y  ;
                                Invalidate() ;
                        }
                }

                protected override void OnPaint(PaintEventArgs e)
                {
                        // Covers a paint that arrives before any resize has created the buffer.
                        if (_bOffscreen == null) 
                                _bOffscreen  = new Bitmap(ClientSize.Width, ClientSize.Height) ;
                        Graphics g = Graphics.FromImage(_bOffscreen) ;
                        g.Clear(BackColor) ;
                        if (_bPicture != null)
                        {
                                Rectangle DstRect = new Rectangle(0, 0, ClientSize.Width, ClientSize.Height) ;
                                // The source rectangle has the same size as the destination, so
                                // painting does no scaling; that was already done in
                                // CreateZoomedPicture.
                                Rectangle SrcRect = new Rectangle(_pCropLocation.X, _pCropLocation.Y, ClientSize.Width, ClientSize.Height) ;
                                g.DrawImage(_bZoomedPicture, DstRect, SrcRect, GraphicsUnit.Pixel);
                        }
                        if (BorderVisible)
                        {
                                // Draw Border around _bOffscreen
                                Rectangle border = new Rectangle(0, 0, ClientSize.Width - 1, ClientSize.Height - 1) ;
                                using (Pen pen = new Pen( BorderColor ))
                                        g.DrawRectangle( pen, border ) ;
                        }
                        g.Dispose() ;
                        // The finished frame is copied to the screen in one draw call.
                        e.Graphics.DrawImage(_bOffscreen,0,0);
                        base.OnPaint (e);
                }

                /// <summary>
                /// Left empty so the control is not erased separately before OnPaint, which fills
                /// the whole client area itself.
                /// </summary>
                protected override void OnPaintBackground(PaintEventArgs e)
                {

                }

                protected override void OnResize(EventArgs  e)
                {
                        if (_bOffscreen != null)
                                _bOffscreen.Dispose() ;
                        // The old buffer is released and a new one is sized to the new client area
                        // before the repaint is requested.
                        _bOffscreen   = new Bitmap(ClientSize.Width, ClientSize.Height) ;
                        Invalidate();
                        base.OnResize (e);
                }
        }
}
