<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="testcolli.aspx.cs" Inherits="Logistica.testcolli" %>
<!DOCTYPE html>
<html>
<head><title>testcolli</title></head>
<body></body>
</html>
