/*
 * Serves the home page by passing the Index view every student JSON row fetched from the database.
 */
using System;
using System.Web;
using System.Web.Mvc;
using SchoolDBJSON.Models;

namespace SchoolDBJSON.Controllers
{
    public class HomeController : Controller
    {
        Students studModel = new Students();
        public ActionResult Index()
        {
            return View("Index", studModel.FetchAllStudents());
        }

    }
}
