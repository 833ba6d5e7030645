<%@ Page Language="C#" AutoEventWireup="true" Src="BackOfficeRedirect.aspx.cs" Inherits="BackOfficeRedirect" %>
<form id="form1" runat="server"></form>
