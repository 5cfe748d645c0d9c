/*
 * A Label whose background is painted as a linear gradient between two colours with a 3D border
 * drawn over it. Every style setter calls Invalidate, so a change repaints the control. BackColor
 * is hidden and fixed because the painting never uses it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
internal class GradientLabel : System.Windows.Forms.Label
{
	//****************************************
	protected Color gradientStartColor = Color.White;
	protected Color gradientEndColor = Color.Blue;
	protected LinearGradientMode gradientMode = LinearGradientMode.ForwardDiagonal;
	protected Border3DStyle bevelStyle = Border3DStyle.Bump;
	//****************************************
	public Color GradientStartColor
	{
		get {return gradientStartColor;}
		set 
		{
			gradientStartColor = value;
			this.Invalidate();
		}
	}
	//****************************************
	public Color GradientEndColor
	{
		get {return gradientEndColor;}
		set 
		{
			gradientEndColor = value;
			this.Invalidate();
		}
	}
	//****************************************
	public LinearGradientMode GradientMode
	{
		get {return gradientMode;}
		set 
		{
			gradientMode = value;
			this.Invalidate();
		}
	}
	//****************************************
	public Border3DStyle BevelStyle
	{
		get {return bevelStyle;}
		set 
		{
			bevelStyle = value;
			this.Invalidate();
		}
	}
	//****************************************
	[ EditorBrowsable( EditorBrowsableState.Never ),Browsable ( false ) ]
	public override Color BackColor
	{
		// BackColor always reads as the default Color and ignores assignments. The attributes keep
		// it out of the designer's property grid and out of the editor's member lists.
		get {return default(Color);}
		set {}
	}

	//****************************************
	public GradientLabel()
	{
	}
	//****************************************
	protected override void OnPaintBackground( PaintEventArgs pevent )
	{
		Graphics g = pevent.Graphics;
		// The rectangle covers the whole control from its origin. A zero Width or Height makes
		// LinearGradientBrush throw an ArgumentException.
		Rectangle rect = new Rectangle ( 0,0, Width, Height );
		// The using block disposes the GDI+ brush as soon as the fill is done.
		using ( LinearGradientBrush brush = new LinearGradientBrush ( rect, gradientStartColor, gradientEndColor, gradientMode ) )
		{
			g.FillRectangle ( brush, rect );
		}
		// The border is drawn after the fill so that it sits on top of the gradient edges.
		ControlPaint.DrawBorder3D ( g, rect, bevelStyle );
	}
}
