/*
 * Checks the accordion test page, which splits the titles query value on '|'. Each title gives one
 * section, and a title that holds a comma makes the control show its error text instead of any
 * content.
 */
using Xunit;

public class AccordionTests
{
	[Fact]
	public void AddRendersOneSectionPerPairAllClosed()
	{
		string sPage = new Site().Get("TestPages/Accordion.aspx?titles=A|B");
		Assert.Matches("<h3><a [^>]*>A</a></h3><div id=\"\\w+divAccrodionItem0\" class=\"Accrodion\"><p>content of A</p></div>"
			+ "<h3><a [^>]*>B</a></h3><div id=\"\\w+divAccrodionItem1\" class=\"Accrodion\"><p>content of B</p></div></div>", sPage);
		// With collapsible on, active 99 matches no section, so all sections start closed.
		Assert.Matches("\\('#\\w+_divAccordion'\\)\\.accordion\\(\\{[^}]*active: 99,\\s*collapsible: true", sPage);
	}

	[Fact]
	public void TitleWithCommaShowsTheErrorMessage()
	{
		string sPage = new Site().Get("TestPages/Accordion.aspx?titles=A,B|C");
		Assert.Matches("_divAccordion\">系統發生錯誤：Index was out of range[^<]*</div>", sPage);
		Assert.DoesNotContain("content of", sPage);
	}
}
