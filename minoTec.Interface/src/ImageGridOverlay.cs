/*
 * Extends the grid overlay with HasGrid and Initialized flags, both cleared by Reset after the
 * base settings are restored.
 */
namespace minoTec.Interface
{
    public class ImageGridOverlay : GridOverlay
    {
        bool _hasGrid;
        bool _initialized;

        public bool HasGrid
        {
            get { return _hasGrid; }
            set { _hasGrid = value; }
        }

        public bool Initialized
        {
            get { return _initialized; }
            set { _initialized = value; }
        }


        //copy from
        public void CopyFrom(ImageGridOverlay data)
        {
            // This is an overload, not an override: it runs only when the argument's static type
            // is ImageGridOverlay; otherwise the base CopyFrom runs and the two flags are not
            // copied.
            if (data != null)
            {
                base.CopyFrom(data);

                this.HasGrid = data.HasGrid;
                this.Initialized = data.Initialized;
            }
        }

        public override void Reset()
        {
            base.Reset();
            _hasGrid = false;
            _initialized = false;
        }
    }

}
