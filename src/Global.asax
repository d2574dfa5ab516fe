<%@ Application Inherits="IClientValidatable验证.MvcApplication" Language="C#" %>
