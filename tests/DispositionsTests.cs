using Xunit;

namespace TelvoLio.Tests
{
    // Jobs of the dispositions part (008) through the program's own classes.
    public class DispositionsTests
    {
        // The PDF writer (CreatePDF) names every form it saves through CleanFileName: slashes in dates and
        // calibres become dashes, characters no file name may hold are dropped, and the name is cut at 256.
        [Fact]
        public void PdfFileNamesKeepDatesAndDropInvalidCharacters()
        {
            Assert.Equal("4473_Smith_3-4-2024.pdf", CreatePDF.CleanFileName("4473_Smith_3/4/2024\0.pdf"));
            Assert.Equal(256, CreatePDF.CleanFileName(new string('a', 300)).Length);
        }
    }
}
