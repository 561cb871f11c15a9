using System;
using System.Web;
using System.Web.Http;
using System.Web.Routing;
using System.Net.Http.Formatting;
using Newtonsoft.Json;


namespace ASP
{
    public class global_asax : System.Web.HttpApplication
    {

        protected void Application_Start(object sender, EventArgs e)
        {
            // The id segment must be digits or empty, so a path like api/orders/list misses this
            // route and falls through to ActionApi with list as the action.
            RouteTable.Routes.MapHttpRoute("DefaultApi", "api/{controller}/{id}", new { id = RouteParameter.Optional }, new { id = @"\d*" });
            // Routes match in registration order, so a numeric or missing second segment is taken
            // by DefaultApi first.
            RouteTable.Routes.MapHttpRoute("ActionApi", "api/{controller}/{action}/{id}", new { id = RouteParameter.Optional });

            JsonMediaTypeFormatter jsonFormatter = GlobalConfiguration.Configuration.Formatters.JsonFormatter;

            // Objects and arrays get $id/$ref metadata, so shared or circular references serialize
            // once and clients must resolve them.
            jsonFormatter.SerializerSettings.PreserveReferencesHandling = PreserveReferencesHandling.All;
        }

        protected void Application_End(object sender, EventArgs e)
        {
        }

        protected void Application_Error(Object sender, EventArgs e)
        {
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            DateTime cutOffDate = new DateTime(2014,5,1);

            // Uses the server's local date, so from the cutoff day on each new session throws.
            if (DateTime.Now.Date >= cutOffDate)
            {
                throw new Exception("Project terminated.");
            }

        }

        protected void Session_End(object sender, EventArgs e)
        {
        }
    }
}
