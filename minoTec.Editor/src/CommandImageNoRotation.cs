using minoTec.Interface;
using minoTec.Editor.Properties;

namespace minoTec.Editor {
	/// <summary> Operation um die Rotation der Grafik wieder auf 0 zu setzen. </summary>
	class CommandImageNoRotation : CommandSetImageRotation {

		/// <summary> Übergibt die Grafik. </summary>
		public CommandImageNoRotation(IPicDocument doc)
			: base(doc) {
			_name = Resources.CommandImageNoRotation_Name;
			// The inherited rotation command applies this fixed value of 0.
			_rotation = 0;
		}
	}
}
