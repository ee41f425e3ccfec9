<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="testbc.aspx.cs" Inherits="Logistica.testbc" %>
<!DOCTYPE html>
<html>
<head><title>testbc</title></head>
<body></body>
</html>
