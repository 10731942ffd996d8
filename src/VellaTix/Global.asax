<%@ Application Inherits="IpFind.MvcApplication" %>
