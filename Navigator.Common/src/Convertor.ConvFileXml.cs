/*
 * Appends one ConvFile record to a text file whose path arrives as an object and is cast to
 * string, unless the check on value 164 says to skip it. The file is first opened in append mode
 * and closed at once, then a writer from AppendTextFile receives a fixed sequence of lines. Most
 * lines are constant text fetched by number from iYNmGyfCCcb1HjSuuc; others join such text with
 * record fields. ServiceId and ServerType decide which optional lines appear, so the layout of the
 * output changes from record to record.
 */
using System.IO;

namespace Navigator.Common
{
    public partial class Convertor
    {
        /// <summary>
        /// Writes the record's fields in a set order; the conv and upload_flag arguments are not
        /// read anywhere in this body.
        /// </summary>
        private static void WriteConvFile(ConvFile e, int conv, object inFile, bool upload_flag)
        {
            // When this check returns true, the method ends before it touches the file, so nothing
            // is written and the file is not created.
            if (ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.zWhNugpynK(164))
            {
                return;
            }

            string propertyLine = string.Empty;
            // FileMode.Append creates the file if it does not exist and fails if the path is a
            // directory or cannot be written. Closing the stream right away leaves the file in
            // place before the writer is requested.
            FileStream fileStream = new FileStream((string)inFile, FileMode.Append, FileAccess.Write, FileShare.None);
            FileStreamClose(fileStream);

            // The cast assumes AppendTextFile returns a StreamWriter for the same path; any other
            // type throws InvalidCastException before a line is written.
            StreamWriter streamWriter = (StreamWriter)AppendTextFile(inFile);

            // The first line places Title and BlockGroup between three fetched pieces of text, in
            // that order.
            WriteTextLine(streamWriter, Concat(new string[] { ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63588), e.Title, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63610), e.BlockGroup, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63618) }));
            WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63626));

            // AvailDate passes through ParseValue and then FormatDate, and is combined with
            // ChannelName and StartTime. The same call is made again lower down with different
            // leading text.
            propertyLine = BuildProperty(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63648), e.ChannelName, FormatDate(ParseValue(e.AvailDate)), e.StartTime);
            WriteTextLine(streamWriter, propertyLine);

            WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63676));
            WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63694));
            // The .Date property drops the time of day from GetNow before it is formatted, so the
            // time part of this stamp is always midnight.
            WriteTextLine(streamWriter, Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63716), GetNow().Date.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63744))));
            WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63764));
            WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63786));

            propertyLine = BuildProperty(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63820), e.ChannelName, FormatDate(ParseValue(e.AvailDate)), e.StartTime);
            WriteTextLine(streamWriter, propertyLine);

            WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63848));
            WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63870));

            // When ServiceId matches the first text, one line is written. When it matches the
            // second, a block holding EventType is written. When it matches neither, this part
            // adds no lines.
            if (TextEquals(e.ServiceId, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63892)))
            {
                WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63898));
            }
            else if (TextEquals(e.ServiceId, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63934)))
            {
                WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63940));
                WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63976));
                WriteTextLine(streamWriter, Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63998), e.EventType));
                // MediaFile is written only when EventType equals this value, so other event types
                // leave it out.
                if (TextEquals(e.EventType, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64026)))
                {
                    WriteTextLine(streamWriter, Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64038), e.MediaFile));
                }
                WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64066));
            }

            WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64088));
            WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64110));
            WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64132));
            WriteTextLine(streamWriter, Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64160), e.EventId));

            // One substring of SourceName is replaced before the test. IsMatch then decides
            // whether the name is written bare or wrapped between two pieces of text.
            string sourceName = (string)ReplaceText(e.SourceName, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64184), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64190));
            if (IsMatch(sourceName, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64196)))
            {
                WriteTextLine(streamWriter, Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64202), sourceName));
            }
            else
            {
                WriteTextLine(streamWriter, Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64240), sourceName, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64278)));
            }

            // Duration is not written raw; FormatDuration converts it first.
            WriteTextLine(streamWriter, Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64284), FormatDuration(e.Duration)));
            WriteTextLine(streamWriter, Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64318), e.ProductionDate));
            WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64346));

            // This ServerType test and the ones that follow each write their line only on a match.
            // A ServerType that matches none of them leaves out every one of those lines.
            if (TextEquals(e.ServerType, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64382)))
            {
                WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64388));
            }
            else if (TextEquals(e.ServerType, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64424)))
            {
                WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64430));
            }

            WriteTextLine(streamWriter, Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64466), e.MediaUri));
            // BuildFileName derives the written name from RequestId.
            WriteTextLine(streamWriter, Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64494), BuildFileName(e.RequestId)));
            WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64522));

            if (TextEquals(e.ServerType, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64550)))
            {
                WriteTextLine(streamWriter, Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64556), e.BlockGroup));
            }
            else if (TextEquals(e.ServerType, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64584)))
            {
                WriteTextLine(streamWriter, Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64590), e.BlockGroup));
            }

            WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64618));
            WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64646));

            if (TextEquals(e.ServerType, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64674)))
            {
                WriteTextLine(streamWriter, Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64680), e.FilePath));
            }
            else if (TextEquals(e.ServerType, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64708)))
            {
                WriteTextLine(streamWriter, Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64714), e.FilePath));
            }

            WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64742));
            WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64770));
            WriteTextLine(streamWriter, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(64798));

            // Closing the writer writes out any buffered lines.
            CloseTextWriter(streamWriter);
        }
    }
}
