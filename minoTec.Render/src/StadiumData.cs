namespace minoTec.Render
{
    /// <summary>
    /// The data item of a stadium shape: ArcHeight holds the shape's arc height ratio.
    /// </summary>
    public class StadiumData
    {
        #region Properties

        public double ArcHeight { get; set; }

        #endregion
    }
}
