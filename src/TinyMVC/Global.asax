<%@ Application Inherits="TinyMVC.Global" Language="C#" %>
