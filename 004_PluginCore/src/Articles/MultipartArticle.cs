namespace Articles
{
    using Norviren.Typhon.PluginHost.MKAFLIBBKDKNAKLPEMELJADMCEICBKPPEEKC;


    using System.Collections.Generic;

    using System.IO;


    using Humanizer;

    /// <inheritdoc />
    public class MultipartArticle : KDEABBAEJCBDNKALJNAIGNAFLCABKEGBCMKO
    {
        private readonly Dictionary<int, KDEABBAEJCBDNKALJNAIGNAFLCABKEGBCMKO> partsByNumber;

        private object primaryInfo;

        private object secondaryInfo;

        private int maxPartNumber;

        /// <inheritdoc />
        public override bool IsComplete()
        {
            return true;
        }

        /// <inheritdoc />
        public override bool IsMultipart()
        {
            return true;
        }

        /// <inheritdoc />
        public override int CountParts()
        {
            return 0;
        }

        /// <inheritdoc />
        public override KDEABBAEJCBDNKALJNAIGNAFLCABKEGBCMKO GetPart(int number)
        {
            return null;
        }

        public KDEABBAEJCBDNKALJNAIGNAFLCABKEGBCMKO GetFirstPart()
        {
            return null;
        }

        public void Add(KDEABBAEJCBDNKALJNAIGNAFLCABKEGBCMKO article, int number)
        {
        }

        /// <inheritdoc />
        public override void Serialize(BinaryWriter w)
        {
        }

        /// <inheritdoc />
        public override void Deserialize(BinaryReader r, int version)
        {
        }

        /// <inheritdoc />
        public override void SerializeClear()
        {
        }
    }
}
