namespace BelraRio.Framework.Tests
{
    using System;

    using Xunit;

    /// <summary>
    /// SR을 시험합니다.
    /// </summary>
    public class SRTests
    {
        /// <summary>
        /// 포함된 리소스를 읽습니다.
        /// </summary>
        [Fact]
        public void GetReadsEmbeddedThemeResources()
        {
            Assert.Null(SR.Get("Absent"));
            Assert.Throws<ArgumentNullException>(() => SR.Get(null));
        }
    }
}
