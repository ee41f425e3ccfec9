<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Logistica.aspx.cs" Inherits="Logistica.Logistica" %>
<!DOCTYPE html>
<html>
<head><title>Logistica</title></head>
<body></body>
</html>
