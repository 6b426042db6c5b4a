namespace coor
{
	/// <summary>
	/// A size (pixel spacing, field of view): Width is the first value, Height the second.
	/// </summary>
	public class Sz2d : Coor2d
	{
		public Sz2d() { }
		public Sz2d( double[] ad2Arg ) : base( ad2Arg ) { }
		public Sz2d( double dWidthArg, double dHeightArg ) : base( dWidthArg, dHeightArg ) { }
		public double Width { get { return m_dX; } }
		public double Height { get { return m_dY; } }
	} // class Sz2d
} // namespace coor
