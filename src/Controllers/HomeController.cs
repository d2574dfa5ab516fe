/*
 * GET shows the form. POST binds a Logon, whose attributes fill ModelState, then replies with text
 * or redisplays the form with its errors.
 */
namespace IClientValidatable验证.Controllers
{
    using System.Web.Mvc;

    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return this.View();
        }

        [HttpPost]
        public ActionResult Index(Logon logon)
        {
            if (this.ModelState.IsValid)
            {
                return this.Content("成功");
            }
            return this.View(logon);
        }
    }
}
