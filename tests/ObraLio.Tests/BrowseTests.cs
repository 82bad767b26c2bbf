/*
 * Tests what a visitor without a login sees on the running site, each test with its own fresh
 * Site. Categories, questions and adverts are inserted through the rule classes, then pages are
 * fetched and their html or final address is matched. NewCategory returns the new category's id,
 * which later pages and inserted questions use.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using ObraLio.BusRule;
using Xunit;
using static ObraLio.Tests.Site;

namespace ObraLio.Tests
{
    /// <summary>
    /// Visitors browsing the running site: home page, categories, question lists, error page.
    /// </summary>
    public class BrowseTests
    {
        /// <summary>A category under <paramref name="parent"/>, made through the site's rules.</summary>
        static int NewCategory(string name, int parent)
        {
            // The id is then looked up by name and parent, so both must identify the new row.
            Assert.True(AskClassRul.InsertAskClassEntity(new AskClass { ClassType = name, ParID = parent, TaxisID = 1, MetaKey = name }));
            return ClassId(name, parent);
        }

        static void NewQuestion(string title, int category)
        {
            // Questions are stored under user id 1 with the name "admin", in the state 0 that new
            // questions use.
            Assert.True(ObraLioContentRul.InsertObraLioContentEntity(new ObraLioContent
            {
                AskTitle = title, AskContent = title, AskClass = category, AskState = 0, UserName = 1,
                Use_Username = "admin", AskTime = DateTime.Now, LastUpdate = DateTime.Now,
            }));
        }

        [Fact]
        public void HomeShowsTheSiteAndItsAdverts()
        {
            string live = Unique("ad"), over = Unique("ad");
            // This advert ends tomorrow, so its own title must show.
            Assert.True(AdverRul.InsertEntity(new Adver { AdTitle = live, AdURL = "http://127.0.0.1/a", AdType = 1, OverTime = DateTime.Now.AddDays(1), DefaultAdTitle = "x", DefaultAdURL = "http://127.0.0.1/x" }));
            // This one ended yesterday, so its unique default title must show instead.
            Assert.True(AdverRul.InsertEntity(new Adver { AdTitle = "gone", AdURL = "http://127.0.0.1/b", AdType = 1, OverTime = DateTime.Now.AddDays(-1), DefaultAdTitle = over, DefaultAdURL = "http://127.0.0.1/y" }));

            string html = new Site().Get("default.aspx");

            Assert.Contains("<title>" + new SystemConfig().WebName + "-首页</title>", html);
            Assert.Contains(">" + live + "</a>", html);
            Assert.Contains(">" + over + "</a>", html);   // an advert past its time shows its default
            Assert.Contains("minedorCopyright", html);
        }

        [Fact]
        public void CatalogCountsTheQuestionsOfACategoryAndItsChildren()
        {
            string top = Unique("top"), child = Unique("child");
            int topId = NewCategory(top, 0);
            NewQuestion(Unique("q"), topId);
            int childId = NewCategory(child, topId);
            // The top category has one question directly and one through its child.
            NewQuestion(Unique("q"), childId);

            string html = new Site().Get("catalog.aspx");

            // the top category with its count, then its children
            Assert.Matches(">" + top + "</a> \\(2\\)\\s*<a href=\"/list" + childId + "\\.aspx\">" + child + "</a>", html);
        }

        [Fact]
        public void CatalogPickerShowsThePathAndTheChildren()
        {
            string top = Unique("top"), child = Unique("child");
            int topId = NewCategory(top, 0);
            NewCategory(child, topId);

            string html = new Site().Get("common/CatalogSelect.aspx?catid=" + topId);

            Assert.Contains("根分类</a>->", html);
            Assert.Contains(">" + top + "</a>->", html);
            Assert.Contains(child, html);
        }

        [Fact]
        public void QuestionListPagesThroughACategory()
        {
            int cat = NewCategory(Unique("list"), 0);
            string first = Unique("first"), last = Unique("last");
            NewQuestion(first, cat);
            // Twelve questions in all: ten fill page 1 and two fall on page 2.
            for (int i = 0; i < 10; i++) NewQuestion(Unique("q"), cat);
            NewQuestion(last, cat);
            var site = new Site();

            string page1 = site.Get("list" + cat + "type.aspx");
            Assert.Equal(10, Regex.Matches(page1, "href=\"/view\\d+\\.aspx\"").Count);
            // The pager's postback target for page 2 is read from page 1.
            string pager = Regex.Match(page1, "__doPostBack\\('([^']*listPager)','2'\\)").Groups[1].Value;
            string page2 = site.Post(page1, null, "$" + pager + "|2");

            // Page 2 is served at the typepage2 address.
            Assert.EndsWith("list" + cat + "typepage2.aspx", site.Url.AbsolutePath);
            Assert.Equal(2, Regex.Matches(page2, "href=\"/view\\d+\\.aspx\"").Count);
            Assert.Contains(first, page2);   // newest first: the first question asked is on the last page
            Assert.DoesNotContain(last, page2);
        }

        [Fact]
        public void ErrorPageWithoutAMessageSendsTheVisitorHome()
        {
            var site = new Site();
            // Only the address reached after redirects is checked.
            site.Get("powerLogin.aspx");
            Assert.Equal("/default.aspx", site.Url.AbsolutePath);
            // a question address without a number goes through the error page
            site.Get("UsviewContent.aspx?rowID=abc");
            Assert.Equal("/default.aspx", site.Url.AbsolutePath);
        }
    }
}
