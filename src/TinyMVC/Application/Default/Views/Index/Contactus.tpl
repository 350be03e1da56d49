<!DOCTYPE html>
<html>
<head><title>Contact us</title></head>
<body>
<p><a href="/">Home</a> | <a href="/training.html">Training</a> | <a href="/prices.html">Prices</a> | <a href="/about.html">About</a> | <a href="/contactus.html">Contact us</a></p>
<h1>Contact us</h1>
{@message}
<form method="post" action="/contactus.html">
<p>Full name: <input type="text" name="full_name"></p>
<p>Email: <input type="text" name="email"></p>
<p>Message: <textarea name="message"></textarea></p>
<p><input type="submit" value="Send"></p>
</form>
</body>
</html>
