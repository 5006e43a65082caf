using System.IO;

namespace Navigator.Common
{
    public partial class Convertor
    {
        /// <summary>
        /// Appends one XML record for e to the file at path inFile; conv and upload_flag are not
        /// read here. inFile must be a string, since it is cast to one when the file is opened.
        /// </summary>
        private static void Convert(ConvFile e, int conv, object inFile, bool upload_flag)
        {
            // When string-table entry 164 is blocked, nothing is opened or written and the file is
            // left untouched.
            if (EncodedText.IsBlocked(164))
            {
                return;
            }

            string propertyLine = string.Empty;
            // Opening in Append mode creates the file if it is missing and keeps any earlier
            // records; the stream is closed again at once.
            FileStream fileStream = new FileStream((string)inFile, FileMode.Append, FileAccess.Write, FileShare.None);
            CloseStream(fileStream);

            // Every WriteLine below goes through this one writer until CloseWriter, so the
            // record's lines come out in exactly the order of the calls.
            StreamWriter streamWriter = (StreamWriter)OpenWriter(inFile);

            // The header comment carries the record's title and block group.
            WriteLine(streamWriter, Concat(new string[] { EncodedText.Get(63588), e.Title, EncodedText.Get(63610), e.BlockGroup, EncodedText.Get(63618) }));
            WriteLine(streamWriter, EncodedText.Get(63626));

            // The same channel, avail date and start time are written twice with different
            // property names, here and again below; the two calls must be kept in step.
            propertyLine = (string)BuildProperty(EncodedText.Get(63648), e.ChannelName, FormatDate(ParseValue(e.AvailDate)), e.StartTime);
            WriteLine(streamWriter, propertyLine);

            WriteLine(streamWriter, EncodedText.Get(63676));
            WriteLine(streamWriter, EncodedText.Get(63694));
            // Only the date part of the current time is written, formatted by a pattern from the
            // string table.
            WriteLine(streamWriter, Concat(EncodedText.Get(63716), GetNow().Date.ToString(EncodedText.Get(63744))));
            WriteLine(streamWriter, EncodedText.Get(63764));
            WriteLine(streamWriter, EncodedText.Get(63786));

            propertyLine = (string)BuildProperty(EncodedText.Get(63820), e.ChannelName, FormatDate(ParseValue(e.AvailDate)), e.StartTime);
            WriteLine(streamWriter, propertyLine);

            WriteLine(streamWriter, EncodedText.Get(63848));
            WriteLine(streamWriter, EncodedText.Get(63870));

            // ServiceId chooses at most one block; any other value writes neither.
            if (TextEquals(e.ServiceId, EncodedText.Get(63892)))
            {
                WriteLine(streamWriter, EncodedText.Get(63898));
            }
            else if (TextEquals(e.ServiceId, EncodedText.Get(63934)))
            {
                WriteLine(streamWriter, EncodedText.Get(63940));
                WriteLine(streamWriter, EncodedText.Get(63976));
                WriteLine(streamWriter, Concat(EncodedText.Get(63998), e.EventType));
                // The media file line is written only for one event type.
                if (TextEquals(e.EventType, EncodedText.Get(64026)))
                {
                    WriteLine(streamWriter, Concat(EncodedText.Get(64038), e.MediaFile));
                }
                WriteLine(streamWriter, EncodedText.Get(64066));
            }

            WriteLine(streamWriter, EncodedText.Get(64088));
            WriteLine(streamWriter, EncodedText.Get(64110));
            WriteLine(streamWriter, EncodedText.Get(64132));
            WriteLine(streamWriter, Concat(EncodedText.Get(64160), e.EventId));

            // A text replacement is applied to the source name before it is tested and written, so
            // both branches use the replaced value.
            string sourceName = (string)ReplaceText(e.SourceName, EncodedText.Get(64184), EncodedText.Get(64190));
            if (IsMatch(sourceName, EncodedText.Get(64196)))
            {
                WriteLine(streamWriter, Concat(EncodedText.Get(64202), sourceName));
            }
            else
            {
                WriteLine(streamWriter, Concat(EncodedText.Get(64240), sourceName, EncodedText.Get(64278)));
            }

            WriteLine(streamWriter, Concat(EncodedText.Get(64284), FormatDuration(e.Duration)));
            WriteLine(streamWriter, Concat(EncodedText.Get(64318), e.ProductionDate));
            WriteLine(streamWriter, EncodedText.Get(64346));

            // ServerType chooses the trigger, block group and file path lines; a server type that
            // matches none of the compared values gets none of them.
            if (TextEquals(e.ServerType, EncodedText.Get(64382)))
            {
                WriteLine(streamWriter, EncodedText.Get(64388));
            }
            else if (TextEquals(e.ServerType, EncodedText.Get(64424)))
            {
                WriteLine(streamWriter, EncodedText.Get(64430));
            }

            WriteLine(streamWriter, Concat(EncodedText.Get(64466), e.MediaUri));
            WriteLine(streamWriter, Concat(EncodedText.Get(64494), BuildFileName(e.RequestId)));
            WriteLine(streamWriter, EncodedText.Get(64522));

            if (TextEquals(e.ServerType, EncodedText.Get(64550)))
            {
                WriteLine(streamWriter, Concat(EncodedText.Get(64556), e.BlockGroup));
            }
            else if (TextEquals(e.ServerType, EncodedText.Get(64584)))
            {
                WriteLine(streamWriter, Concat(EncodedText.Get(64590), e.BlockGroup));
            }

            WriteLine(streamWriter, EncodedText.Get(64618));
            WriteLine(streamWriter, EncodedText.Get(64646));

            if (TextEquals(e.ServerType, EncodedText.Get(64674)))
            {
                WriteLine(streamWriter, Concat(EncodedText.Get(64680), e.FilePath));
            }
            else if (TextEquals(e.ServerType, EncodedText.Get(64708)))
            {
                WriteLine(streamWriter, Concat(EncodedText.Get(64714), e.FilePath));
            }

            WriteLine(streamWriter, EncodedText.Get(64742));
            WriteLine(streamWriter, EncodedText.Get(64770));
            WriteLine(streamWriter, EncodedText.Get(64798));

            CloseWriter(streamWriter);
        }
    }
}
