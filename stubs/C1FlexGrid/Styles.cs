// Stand-in for the commercial C1.Win.C1FlexGrid grid control, written from its callers:
// named cell styles. A style takes each value it does not set from the style it is based on.
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public class CellStyle
    {
        internal readonly C1FlexGrid _grid;
        internal readonly CellStyle _base;
        private Color? _back, _fore;
        private Font _font;
        private TextAlignEnum? _align;
        private bool? _wrap;

        internal CellStyle(C1FlexGrid grid, string name, CellStyle basedOn)
        {
            _grid = grid; Name = name; _base = basedOn;
            Border = new CellBorder(basedOn == null ? null : basedOn.Border);
        }

        public string Name { get; private set; }
        public CellBorder Border { get; private set; }
        public Color BackColor
        {
            get { return _back ?? (_base != null ? _base.BackColor : SystemColors.Window); }
            set { _back = value; _grid.Restyled(); }
        }
        public Color ForeColor
        {
            get { return _fore ?? (_base != null ? _base.ForeColor : SystemColors.WindowText); }
            set { _fore = value; _grid.Restyled(); }
        }
        public Font Font
        {
            get { return _font ?? (_base != null ? _base.Font : _grid.Font); }
            set { _font = value; _grid.Restyled(); }
        }
        public TextAlignEnum TextAlign
        {
            get { return _align ?? (_base != null ? _base.TextAlign : TextAlignEnum.LeftCenter); }
            set { _align = value; _grid.Restyled(); }
        }
        /// <summary>
        /// TextEffect is a plain value in this stub and is not taken from the base style. In
        /// C1FlexGrid, it is inherited from the base style like the other style elements.
        /// </summary>
        public TextEffectEnum TextEffect { get; set; }
        public bool WordWrap
        {
            get { return _wrap ?? (_base != null && _base.WordWrap); }
            set { _wrap = value; _grid.Restyled(); }
        }
    }

    public class CellBorder
    {
        private readonly CellBorder _base;
        private BorderStyleEnum? _style;
        private BorderDirEnum? _dir;
        internal CellBorder(CellBorder basedOn) { _base = basedOn; }

        /// <summary>
        /// This stub's border color has no setter, so it always comes from the base border or falls
        /// back to ControlDark. C1FlexGrid lets each style set its own border color.
        /// </summary>
        public Color Color { get { return _base != null ? _base.Color : SystemColors.ControlDark; } }
        public BorderStyleEnum Style
        {
            get { return _style ?? (_base != null ? _base.Style : BorderStyleEnum.Flat); }
            set { _style = value; }
        }
        public BorderDirEnum Direction
        {
            get { return _dir ?? (_base != null ? _base.Direction : BorderDirEnum.Both); }
            set { _dir = value; }
        }
    }

    public class CellStyleCollection
    {
        private readonly C1FlexGrid _grid;
        private readonly Dictionary<string, CellStyle> _styles = new Dictionary<string, CellStyle>();

        internal CellStyleCollection(C1FlexGrid grid)
        {
            _grid = grid;
            Normal = Add("Normal", null);
            Fixed = Add("Fixed", Normal);
            Fixed.BackColor = SystemColors.Control;
            Fixed.ForeColor = SystemColors.ControlText;
            Highlight = Add("Highlight", Normal);
            Highlight.BackColor = SystemColors.Highlight;
            Highlight.ForeColor = SystemColors.HighlightText;
            Focus = Add("Focus", Highlight);
            NewRow = Add("NewRow", Normal);
            EmptyArea = Add("EmptyArea", Normal);
            EmptyArea.BackColor = SystemColors.AppWorkspace;
            EmptyArea.Border.Style = BorderStyleEnum.None;
        }

        public CellStyle Normal { get; private set; }
        public CellStyle Fixed { get; private set; }
        public CellStyle Highlight { get; private set; }
        public CellStyle Focus { get; private set; }
        public CellStyle NewRow { get; private set; }
        public CellStyle EmptyArea { get; private set; }

        public CellStyle Add(string name, CellStyle basedOn)
        {
            CellStyle s = new CellStyle(_grid, name, basedOn);
            _styles[name] = s;
            return s;
        }

        public CellStyle this[string name]
        {
            get { CellStyle s; return _styles.TryGetValue(name, out s) ? s : null; }
        }
    }
}
