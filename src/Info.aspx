<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Info.aspx.cs" Inherits="Logistica.Info" %>
<!DOCTYPE html>
<html>
<head><title>Info</title></head>
<body></body>
</html>
