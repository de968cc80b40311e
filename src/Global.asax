<%@ Application Inherits="SchoolDBJSON.MvcApplication" %>
