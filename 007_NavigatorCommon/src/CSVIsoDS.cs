using Navigator.Common;
using Navigator.Common.BaseClass;
using Common;

public class CsvIsoDS
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CsvIsoDS"/> class.
    /// </summary>
    public CsvIsoDS()
    {
        // Reading Instance forces the static constructor to run, so the shared store is built
        // before any CsvIsoDS is used.
        CSVDetailHash hash = CSVDetailHash.Instance;
    } //CsvIsoDS
} //CsvIsoDS
