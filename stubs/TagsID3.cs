// Stand-in for the Tags.ID3 library (ID3v1/ID3v2 editing), which cannot be had here. The tags are
// collected in memory and SaveAs writes them with TagLib#, always as ID3 (also to a ".flac" name).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Tags.ID3.ID3v2Frames.BinaryFrames;

namespace Tags.ID3
{
    public enum FrameFlags
    {
        None,
        FileAlterPreservation
    }

    /// <summary>Accepted for the original signature; TagLib# picks the encoding it writes.</summary>
    public enum TextEncodings
    {
        Ascii
    }

    public class ID3Info
    {
        private readonly string _path;

        /// <summary>loadData is ignored: tags already in the file are kept unless set here.</summary>
        public ID3Info(string path, bool loadData)
        {
            _path = path;
        }

        public ID3v1Info ID3v1Info { get; } = new ID3v1Info();

        public ID3v2Info ID3v2Info { get; } = new ID3v2Info();

        /// <summary>Copies the file to path (overwriting) and writes the tags there as MPEG audio.</summary>
        public void SaveAs(string path)
        {
            if (!string.Equals(Path.GetFullPath(_path), Path.GetFullPath(path), StringComparison.Ordinal))
            {
                File.Copy(_path, path, true);
            }
            using (var file = new TagLib.Mpeg.AudioFile(path, TagLib.ReadStyle.None))
            {
                ID3v1Info.WriteTo(file);
                ID3v2Info.WriteTo(file);
                file.Save();
            }
        }
    }

    public class ID3v1Info
    {
        public bool HaveTag { get; set; }

        public byte TrackNumber { get; set; }

        public string Title { get; set; }

        public string Artist { get; set; }

        public string Album { get; set; }

        internal void WriteTo(TagLib.File file)
        {
            if (!HaveTag)
            {
                file.RemoveTags(TagLib.TagTypes.Id3v1);
                return;
            }
            TagLib.Tag tag = file.GetTag(TagLib.TagTypes.Id3v1, true);
            tag.Title = Title;
            tag.Performers = Artist == null ? new string[0] : new[] { Artist };
            tag.Album = Album;
            tag.Track = TrackNumber;
        }
    }

    public class ID3v2Info
    {
        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>();

        public bool HaveTag { get; set; }

        public List<AttachedPictureFrame> AttachedPictureFrames { get; } = new List<AttachedPictureFrame>();

        /// <summary>Any text frame id, e.g. TIT2, TPE1, TALB.</summary>
        public void SetTextFrame(string frameId, string text)
        {
            _texts[frameId] = text;
        }

        internal void WriteTo(TagLib.File file)
        {
            if (!HaveTag)
            {
                file.RemoveTags(TagLib.TagTypes.Id3v2);
                return;
            }
            var tag = (TagLib.Id3v2.Tag)file.GetTag(TagLib.TagTypes.Id3v2, true);
            foreach (KeyValuePair<string, string> frame in _texts)
            {
                tag.SetTextFrame(TagLib.ByteVector.FromString(frame.Key, TagLib.StringType.Latin1), frame.Value);
            }
            if (AttachedPictureFrames.Count > 0)
            {
                tag.Pictures = AttachedPictureFrames.Select(f => f.ToPicture()).ToArray();
            }
        }
    }
}

namespace Tags.ID3.ID3v2Frames.BinaryFrames
{
    public class AttachedPictureFrame
    {
        private readonly string _description;
        private readonly string _mime;
        private readonly PictureTypes _type;
        private readonly byte[] _data;

        /// <summary>flags and encoding are ignored; an empty mime is guessed from the data (JPEG if unknown).</summary>
        public AttachedPictureFrame(FrameFlags flags, string description, TextEncodings encoding, string mime,
            PictureTypes type, MemoryStream data)
        {
            _description = description;
            _mime = mime;
            _type = type;
            _data = data.ToArray();
        }

        /// <summary>Values as in ID3v2 (and TagLib.PictureType).</summary>
        public enum PictureTypes
        {
            Other = 0,
            CoverFront = 3
        }

        internal TagLib.IPicture ToPicture()
        {
            var picture = new TagLib.Picture(new TagLib.ByteVector(_data))
            {
                Type = (TagLib.PictureType)_type,
                Description = _description
            };
            if (!string.IsNullOrEmpty(_mime) || string.IsNullOrEmpty(picture.MimeType))
            {
                picture.MimeType = string.IsNullOrEmpty(_mime) ? "image/jpeg" : _mime;
            }
            return picture;
        }
    }
}
