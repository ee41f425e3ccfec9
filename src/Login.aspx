<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="Logistica.Login" %>
<!DOCTYPE html>
<html>
<head><title>Login</title></head>
<body></body>
</html>
