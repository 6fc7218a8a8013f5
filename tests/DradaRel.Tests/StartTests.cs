using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DradaRel.Tests
{
    public class StartTests
    {
        [Fact]
        public void Registers_the_sample_months()
        {
            Sam sam = Ui.Run(() => new Sam().WithSamples());
            Assert.Equal(10, sam.Md.tb_SAMData.Rows.Count);
            Assert.Equal(10, sam.Md.tb_PatientScoreCal.Rows.Count);
            Assert.Equal("202408", sam.Md.strStartYearMonth);
            Assert.Empty(Ui.Messages);
        }
    }
}
